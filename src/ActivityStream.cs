/*
 * Holds two integer lists, a point list and a rectangle in public fields, and exposes each again
 * through a read-only property; the fields themselves stay writable.
 */
using System.Drawing;
using System.Collections.Generic;

namespace jaldezo
{
	public sealed class ActivityStream : TemplateManager
	{
		public IReadOnlyList<int> UnregisterIcon => reasonLength;
		public IReadOnlyList<int> PrintPartition => nodeInstance;
		public IReadOnlyList<Point> HideResource => mg;
		public Rectangle OrderOptions => mh;
		public Rectangle mh;
		public List<int> reasonLength = new List<int>();
		public List<int> nodeInstance = new List<int>();
		public List<Point> mg = new List<Point>();
	}
}
