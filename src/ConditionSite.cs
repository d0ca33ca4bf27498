/*
 * Turns an error description into a localized message string by choosing a resource string from a
 * fixed rule table and formatting it with the error's fields. The constructor fills the table
 * once. UnregisterIcon then asks FindEntry for the best-scoring rule whose code equals the error's
 * code. It loads that rule's resource string, or a fallback resource when no rule shares the code,
 * and fills its placeholders. The result comes back wrapped in a small PageDesigner subclass whose
 * ToString yields the message. A null description gives an empty message.
 */
using System.Collections.Generic;
using Android.Content;
using MelveRix;

namespace jaldezo
{
	internal sealed class ConditionSite
	{
		/// <summary>
		/// Result object handed back to callers. It carries only the formatted text, and its
		/// ToString turns a null message into an empty string, so callers printing it never see
		/// null.
		/// </summary>
		private sealed class MenuItemEventArgs : TextFileOptions.PageDesigner
		{
			public string message;

			/// <summary>
			/// Exposes the message field unchanged, so unlike ToString it can return null if the
			/// field was never set.
			/// </summary>
			public string UnregisterIcon
			{
				get
				{
					return message;
				}
			}

			public override string ToString()
			{
				if (UnregisterIcon == null)
				{
					return "";
				}
				return message;
			}
		}

		/// <summary>
		/// One row of the lookup table: the resource id of a format string, the code the row
		/// applies to, and optional source, category and detail values. A null optional value only
		/// means that field earns no score bonus; it never excludes the row.
		/// </summary>
		private sealed class ResourceOptions
		{
			public int MessageId;

			public ClientErrorCode Code;

			public string Source;

			public string Category;

			public string Detail;

			public ResourceOptions(int messageId, ClientErrorCode code, string source = null, string category = null, string detail = null)
			{
				MessageId = messageId;
				Code = code;
				Source = source;
				Category = category;
				Detail = detail;
			}
		}

		private Context context;

		/// <summary>
		/// Built once by InitializeEntries and only read afterwards, by FindEntry; row order
		/// matters because ties keep the earlier row.
		/// </summary>
		private List<ResourceOptions> entries;

		public ConditionSite(Context context)
		{
			this.context = context;
			// Must run before any UnregisterIcon call, since FindEntry iterates entries and would
			// throw NullReferenceException on a null list.
			InitializeEntries();
		}

		/// <summary>
		/// Never returns null: a null info yields an args object with an empty message, and
		/// otherwise the message is a string.Format result, so a failure surfaces as an exception
		/// rather than a null.
		/// </summary>
		public TextFileOptions.PageDesigner UnregisterIcon(TextFileOptions.DomainInfo info)
		{
			MenuItemEventArgs menuItemEventArgs = new MenuItemEventArgs();
			if (info != null)
			{
				// The description's fields map onto the rule fields as Message to source,
				// HideResource to category and OrderOptions to detail; only rows with the same
				// code can be returned.
				ResourceOptions resourceOptions = FindEntry(info.UnregisterIcon, info.Message, info.HideResource, info.OrderOptions);
				// If no row shares the code, a fixed fallback resource id is used. Any id missing
				// from the resources makes GetString throw Resources.NotFoundException.
				string format = context.Resources.GetString((resourceOptions != null) ? resourceOptions.MessageId : MenuItemHelper.UnregisterIcon(200));
				// The array must be long enough for the four indices written below, and the chosen
				// format string may only reference placeholder indices inside it, or string.Format
				// throws FormatException.
				object[] args = AssistantInvoker.UnregisterIcon(MenuItemHelper.UnregisterIcon(204));
				// The code goes in both as its ToString text and as the raw value, so a format
				// string can use either form.
				args[MenuItemHelper.UnregisterIcon(208)] = info.UnregisterIcon.ToString();
				args[MenuItemHelper.UnregisterIcon(212)] = info.UnregisterIcon;
				args[MenuItemHelper.UnregisterIcon(216)] = info.HideResource;
				args[MenuItemHelper.UnregisterIcon(220)] = info.OrderOptions;
				menuItemEventArgs.message = string.Format(format, args);
			}
			else
			{
				// No resource lookup or formatting happens for a null description.
				menuItemEventArgs.message = "";
			}
			return menuItemEventArgs;
		}

		/// <summary>
		/// Scores every row with the requested code: each row starts from the same base score, and
		/// each non-null optional field that ControlLayout.UnregisterIcon reports as matching the
		/// request adds that field's bonus. The highest score wins, and the first of equally scored
		/// rows is kept. Returns null only when no row has the code.
		/// </summary>
		private ResourceOptions FindEntry(ClientErrorCode code, string source, string category, string detail)
		{
			ResourceOptions result = null;
			int bestScore = MenuItemHelper.UnregisterIcon(224);
			foreach (ResourceOptions entry in entries)
			{
				// Rows with any other code are skipped entirely, whatever their other fields say.
				if (entry.Code == code)
				{
					int score = MenuItemHelper.UnregisterIcon(228);
					if (entry.Category != null && ControlLayout.UnregisterIcon(entry.Category, category))
					{
						score += MenuItemHelper.UnregisterIcon(232);
					}
					if (entry.Source != null && ControlLayout.UnregisterIcon(entry.Source, source))
					{
						score += MenuItemHelper.UnregisterIcon(236);
					}
					if (entry.Detail != null && ControlLayout.UnregisterIcon(entry.Detail, detail))
					{
						score += MenuItemHelper.UnregisterIcon(240);
					}
					// The result == null test makes the first row with the code win
					// unconditionally, so the initial bestScore is never compared. Later rows must
					// score strictly higher to replace it. Example: row A matches code only and
					// scores base; row B, later, also matches category and scores base plus the
					// category bonus, so B replaces A when that bonus is positive. With equal
					// scores A stays.
					if (result == null || score > bestScore)
					{
						result = entry;
						bestScore = score;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the fixed fifty-row rule table. No row sets source, so the source bonus never
		/// applies with this table. The first four rows have no category, and the rows after them
		/// carry the same detail with distinct category keys. The last four reuse a category key
		/// that an earlier row also uses and differ only by detail, so detail decides among them.
		/// </summary>
		private void InitializeEntries()
		{
			ConditionSite conditionSite = this;
			List<ResourceOptions> list = new List<ResourceOptions>();
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(244), (ClientErrorCode)MenuItemHelper.UnregisterIcon(248), null, null, ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(252), (ClientErrorCode)MenuItemHelper.UnregisterIcon(256), null, null, ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(260), (ClientErrorCode)MenuItemHelper.UnregisterIcon(264), null, null, ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(268), (ClientErrorCode)MenuItemHelper.UnregisterIcon(272), null, null, ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(276), (ClientErrorCode)MenuItemHelper.UnregisterIcon(280), null, ServerInvoker.UnregisterIcon(1230), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(284), (ClientErrorCode)MenuItemHelper.UnregisterIcon(288), null, ServerInvoker.UnregisterIcon(1275), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(292), (ClientErrorCode)MenuItemHelper.UnregisterIcon(296), null, ServerInvoker.UnregisterIcon(1332), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(300), (ClientErrorCode)MenuItemHelper.UnregisterIcon(304), null, ServerInvoker.UnregisterIcon(1379), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(308), (ClientErrorCode)MenuItemHelper.UnregisterIcon(312), null, ServerInvoker.UnregisterIcon(1448), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(316), (ClientErrorCode)MenuItemHelper.UnregisterIcon(320), null, ServerInvoker.UnregisterIcon(1555), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(324), (ClientErrorCode)MenuItemHelper.UnregisterIcon(328), null, ServerInvoker.UnregisterIcon(1634), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(332), (ClientErrorCode)MenuItemHelper.UnregisterIcon(336), null, ServerInvoker.UnregisterIcon(1707), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(340), (ClientErrorCode)MenuItemHelper.UnregisterIcon(344), null, ServerInvoker.UnregisterIcon(1764), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(348), (ClientErrorCode)MenuItemHelper.UnregisterIcon(352), null, ServerInvoker.UnregisterIcon(1847), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(356), (ClientErrorCode)MenuItemHelper.UnregisterIcon(360), null, ServerInvoker.UnregisterIcon(1930), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(364), (ClientErrorCode)MenuItemHelper.UnregisterIcon(368), null, ServerInvoker.UnregisterIcon(1997), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(372), (ClientErrorCode)MenuItemHelper.UnregisterIcon(376), null, ServerInvoker.UnregisterIcon(2066), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(380), (ClientErrorCode)MenuItemHelper.UnregisterIcon(384), null, ServerInvoker.UnregisterIcon(2125), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(388), (ClientErrorCode)MenuItemHelper.UnregisterIcon(392), null, ServerInvoker.UnregisterIcon(2178), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(396), (ClientErrorCode)MenuItemHelper.UnregisterIcon(400), null, ServerInvoker.UnregisterIcon(2259), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(404), (ClientErrorCode)MenuItemHelper.UnregisterIcon(408), null, ServerInvoker.UnregisterIcon(2352), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(412), (ClientErrorCode)MenuItemHelper.UnregisterIcon(416), null, ServerInvoker.UnregisterIcon(2439), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(420), (ClientErrorCode)MenuItemHelper.UnregisterIcon(424), null, ServerInvoker.UnregisterIcon(2516), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(428), (ClientErrorCode)MenuItemHelper.UnregisterIcon(432), null, ServerInvoker.UnregisterIcon(2587), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(436), (ClientErrorCode)MenuItemHelper.UnregisterIcon(440), null, ServerInvoker.UnregisterIcon(2682), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(444), (ClientErrorCode)MenuItemHelper.UnregisterIcon(448), null, ServerInvoker.UnregisterIcon(2733), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(452), (ClientErrorCode)MenuItemHelper.UnregisterIcon(456), null, ServerInvoker.UnregisterIcon(2764), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(460), (ClientErrorCode)MenuItemHelper.UnregisterIcon(464), null, ServerInvoker.UnregisterIcon(2825), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(468), (ClientErrorCode)MenuItemHelper.UnregisterIcon(472), null, ServerInvoker.UnregisterIcon(2870), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(476), (ClientErrorCode)MenuItemHelper.UnregisterIcon(480), null, ServerInvoker.UnregisterIcon(2959), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(484), (ClientErrorCode)MenuItemHelper.UnregisterIcon(488), null, ServerInvoker.UnregisterIcon(3032), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(492), (ClientErrorCode)MenuItemHelper.UnregisterIcon(496), null, ServerInvoker.UnregisterIcon(3095), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(500), (ClientErrorCode)MenuItemHelper.UnregisterIcon(504), null, ServerInvoker.UnregisterIcon(3158), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(508), (ClientErrorCode)MenuItemHelper.UnregisterIcon(512), null, ServerInvoker.UnregisterIcon(3205), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(516), (ClientErrorCode)MenuItemHelper.UnregisterIcon(520), null, ServerInvoker.UnregisterIcon(3318), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(524), (ClientErrorCode)MenuItemHelper.UnregisterIcon(528), null, ServerInvoker.UnregisterIcon(3415), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(532), (ClientErrorCode)MenuItemHelper.UnregisterIcon(536), null, ServerInvoker.UnregisterIcon(3496), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(540), (ClientErrorCode)MenuItemHelper.UnregisterIcon(544), null, ServerInvoker.UnregisterIcon(3561), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(548), (ClientErrorCode)MenuItemHelper.UnregisterIcon(552), null, ServerInvoker.UnregisterIcon(3612), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(556), (ClientErrorCode)MenuItemHelper.UnregisterIcon(560), null, ServerInvoker.UnregisterIcon(3683), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(564), (ClientErrorCode)MenuItemHelper.UnregisterIcon(568), null, ServerInvoker.UnregisterIcon(3738), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(572), (ClientErrorCode)MenuItemHelper.UnregisterIcon(576), null, ServerInvoker.UnregisterIcon(3819), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(580), (ClientErrorCode)MenuItemHelper.UnregisterIcon(584), null, ServerInvoker.UnregisterIcon(3870), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(588), (ClientErrorCode)MenuItemHelper.UnregisterIcon(592), null, ServerInvoker.UnregisterIcon(3941), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(596), (ClientErrorCode)MenuItemHelper.UnregisterIcon(600), null, ServerInvoker.UnregisterIcon(3996), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(604), (ClientErrorCode)MenuItemHelper.UnregisterIcon(608), null, ServerInvoker.UnregisterIcon(4079), ViewCollection.reasonLength));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(612), (ClientErrorCode)MenuItemHelper.UnregisterIcon(616), null, ServerInvoker.UnregisterIcon(3095), ServerInvoker.UnregisterIcon(4146)));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(620), (ClientErrorCode)MenuItemHelper.UnregisterIcon(624), null, ServerInvoker.UnregisterIcon(3095), ServerInvoker.UnregisterIcon(4179)));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(628), (ClientErrorCode)MenuItemHelper.UnregisterIcon(632), null, ServerInvoker.UnregisterIcon(3095), ServerInvoker.UnregisterIcon(4228)));
			list.Add(new ResourceOptions(MenuItemHelper.UnregisterIcon(636), (ClientErrorCode)MenuItemHelper.UnregisterIcon(640), null, ServerInvoker.UnregisterIcon(3095), ServerInvoker.UnregisterIcon(4257)));
			// The field is assigned only after the list is fully built.
			conditionSite.entries = list;
		}
	}
}
