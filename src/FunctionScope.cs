/*
 * Fills an ActionTree with a fixed list of eleven entries when constructed. Each constructor call
 * passes a ProcessHelper value, a string resource id and a number to AddEntry. AddEntry resolves
 * the id to text through the given context, packs the text, the number and a constant flag into a
 * ServerConverter, and hands it to the inherited UnregisterIcon together with the ProcessHelper
 * value.
 */
using Android.Content;

namespace jaldezo
{
	public class FunctionScope : ActionTree
	{
		/// <summary>
		/// All entries are added during construction, so the context must have its resources
		/// available here. Any missing resource id throws at this point, leaving the object partly
		/// built.
		/// </summary>
		public FunctionScope(Context context)
		{
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(664), MenuItemHelper.UnregisterIcon(668), MenuItemHelper.UnregisterIcon(672));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(676), MenuItemHelper.UnregisterIcon(680), MenuItemHelper.UnregisterIcon(684));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(688), MenuItemHelper.UnregisterIcon(692), MenuItemHelper.UnregisterIcon(696));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(700), MenuItemHelper.UnregisterIcon(704), MenuItemHelper.UnregisterIcon(708));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(712), MenuItemHelper.UnregisterIcon(716), MenuItemHelper.UnregisterIcon(720));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(724), MenuItemHelper.UnregisterIcon(728), MenuItemHelper.UnregisterIcon(732));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(736), MenuItemHelper.UnregisterIcon(740), MenuItemHelper.UnregisterIcon(744));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(748), MenuItemHelper.UnregisterIcon(752), MenuItemHelper.UnregisterIcon(756));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(760), MenuItemHelper.UnregisterIcon(764), MenuItemHelper.UnregisterIcon(768));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(772), MenuItemHelper.UnregisterIcon(776), MenuItemHelper.UnregisterIcon(780));
			AddEntry(context, (ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(784), MenuItemHelper.UnregisterIcon(788), MenuItemHelper.UnregisterIcon(792));
		}

		/// <summary>
		/// The text is resolved now, so it uses the locale current at construction and will not
		/// follow a later locale change. A missing textId makes GetString throw
		/// Resources.NotFoundException. Every entry gets the same flag value.
		/// </summary>
		private void AddEntry(Context context, ActionTree.ProcessHelper processHelper, int textId, int value)
		{
			ActionTree.ServerConverter serverConverter = new ActionTree.ServerConverter();
			serverConverter.flag = MenuItemHelper.UnregisterIcon(660) != 0;
			serverConverter.text = context.Resources.GetString(textId);
			serverConverter.number = value;
			// Each entry gets a new ServerConverter, so no two entries share one instance.
			UnregisterIcon(processHelper, serverConverter);
		}
	}
}
