/*
 * Turns events from the page into callbacks. ConnectContext takes apart each URL the page
 * navigates to and, depending on its command part, calls one of the stored delegates or starts the
 * model's settings query. RebuildOptions turns a mostly horizontal fling into the refreshed
 * callback. Delegates must be registered through the two public ResolveSolution overloads first,
 * and any delegate left null is skipped silently. SaveStub registers this object under ImageStack,
 * the interface View calls for visibility changes, URLs and flings.
 */
using System;

namespace jaldezo
{
  public partial class ToolbarQueue
  {
    public sealed class ConfigService : WindowConverter.LineService<TreeNodeSite, WindowConverter.QueueType>,
      ToolbarQueue.ImageStack
    {
      public delegate void ComponentLoader(ConfigStack refinfo);
      public delegate void GroupToken(string scheme, int groupId);
      public delegate void IconOptions(ViewInfo refinfo);
      public delegate void LineStream();
      public delegate void PaneDesigner(string url);
      public delegate void PluginResolver(BuilderHelper refinfo);
      public delegate void XmlFileInfo(bool next);

      /// <summary>
      /// Each delegate field is set only by a public ResolveSolution overload and read only by the
      /// private overload with the matching parameters, which calls it when it is not null.
      /// </summary>
      private ConfigService.GroupToken groupCallback;
      private ConfigService.IconOptions picHighlighted;
      private ConfigService.XmlFileInfo refreshed;
      private ConfigService.PaneDesigner closed;
      private ConfigService.ComponentLoader loaded;
      private ConfigService.PluginResolver changed;
      private ConfigService.LineStream action;

      public ConfigService(TreeNodeSite pageModel, WindowConverter.QueueType pageView) : base(pageModel, pageView) {
      }

      /// <summary>
      /// The parameter order differs from the field order. onAction becomes the parameterless action
      /// and onChanged becomes the change callback.
      /// </summary>
      public void ResolveSolution(GroupToken onGroup, IconOptions onPicHighlighted, PaneDesigner onClosed, ComponentLoader onLoaded, LineStream onAction, PluginResolver onChanged)
      {
        this.groupCallback = onGroup;
        picHighlighted = onPicHighlighted;
        closed = onClosed;
        loaded = onLoaded;
        changed = onChanged;
        action = onAction;
      }

      /// <summary>
      /// This overload is kept apart from the six-delegate one, so the refreshed callback can be
      /// replaced on its own; passing null stops fling notifications.
      /// </summary>
      public void ResolveSolution(XmlFileInfo onRefreshed)
      {
        refreshed = onRefreshed;
        // Assign data.
      }

      /// <summary>
      /// View calls this when it becomes shown, and AttachControl calls it when the view is already
      /// visible; it forwards to EditDirectory() on the base's ResolveSolution member.
      /// </summary>
      public void UnregisterIcon()
      {
        base.ResolveSolution.EditDirectory();
      }

      public void PrintPartition()
      {
        base.ResolveSolution.EnableRegistry();
      }

      /// <summary>
      /// The command is the text from a fixed start offset up to the first marker.
      /// ControlLayout.UnregisterIcon compares it with fixed strings, and the first match wins; the
      /// overload that receives the parsed value decides which callback runs.
      /// </summary>
      public void ConnectContext(String link)
      {
        // If the marker is absent, IndexOf returns -1, Substring throws
        // ArgumentOutOfRangeException, and no callback runs.
        String command = link.Substring(MenuItemHelper.UnregisterIcon(53593), link.IndexOf(ServerInvoker.UnregisterIcon(9522)));
        if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727276)) || ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727289))) {
          ResolveSolution(QueueSettings.UnregisterIcon(link, MenuItemHelper.UnregisterIcon(53597) != 0));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(95))) {
          // The digits after the marker are taken, skipping a fixed offset and dropping a fixed
          // count at the end, and turned into an int. The settings query then starts for the
          // current ProcessDirectory; a non-numeric value throws FormatException here.
          base.ResolveSolution.EditDirectory(base.ResolveSolution.ProcessDirectory, System.Convert.ToInt32(link.Substring(link.IndexOf(ServerInvoker.UnregisterIcon(1727302)) + MenuItemHelper.UnregisterIcon(53601), link.Length - link.IndexOf(ServerInvoker.UnregisterIcon(1727302)) - MenuItemHelper.UnregisterIcon(53605))));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(10226))) {
          ResolveSolution(ControlTable.UnregisterIcon(link));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(10235))) {
          ResolveSolution(PathContext.UnregisterIcon(link));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727309)) ||
          ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727318)) ||
          ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727329))) {
          ResolveSolution(link);
        }
        // This test runs after the chain above, whichever branch matched, so one link can fire a
        // branch callback and then either the action or the group callback.
        if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727342))) {
          ResolveSolution();
        } else {
          String json = link.Substring(link.LastIndexOf(ServerInvoker.UnregisterIcon(1717885)) + MenuItemHelper.UnregisterIcon(53609));
          int imageFileIndex = MenuItemHelper.UnregisterIcon(53613);
          try {
            imageFileIndex = System.Convert.ToInt32(json);
          } catch {
            // If the tail after the last marker is not an int, Convert throws FormatException or
            // OverflowException and the group callback is skipped.
            return;
          }
          ResolveSolution(command, imageFileIndex);
        }
      }

      protected override void ListDeployment() {
        // No behavior.
      }

      protected override void SaveStub() {
        // Registers this object under the ImageStack interface so that lookups by that type reach
        // these handlers.
        AddService<ToolbarQueue.ImageStack>(this);
      }

      protected override void EditPartition() {
        // No behavior.
      }

      private void ResolveSolution(string groupScheme, int groupNumber) {
        if (this.groupCallback != null) {
          this.groupCallback(groupScheme, groupNumber);
          // Forward event to subscriber.
        }
      }

      private void ResolveSolution(ViewInfo viewInfo) {
        if (picHighlighted != null) {
          picHighlighted(viewInfo);
        }
      }

      private void ResolveSolution(string pageUrl) {
        if (closed != null) {
          closed(pageUrl);
        }
      }

      private void ResolveSolution(ConfigStack configStack) {
        if (loaded != null) {
          loaded(configStack);
        }
      }

      private void ResolveSolution(BuilderHelper builderHelper) {
        if (changed != null) {
          changed(builderHelper);
        }
      }

      private void ResolveSolution(bool isNext) {
        if (refreshed != null) {
          refreshed(isNext);
        }
      }

      private void ResolveSolution() {
        if (action != null) {
          action();
        }
      }

      /// <summary>
      /// A fling counts only when |vx| exceeds a floor scaled from the smaller of the two
      /// ProcessResolver values and also exceeds |vy| times a factor f. For example, vx = -900 and
      /// vy = 300 pass the ratio test when 900 &gt; 300·f. A passing fling fires refreshed with vx
      /// compared to a constant and returns one fixed result; any other fling returns the other
      /// result.
      /// </summary>
      public Boolean RebuildOptions(int rawX, int rawY, int vx, int vy) {
        int minVelocity = MenuItemHelper.UnregisterIcon(53617) * System.Math.Min(ProcessResolver.UnregisterIcon, ProcessResolver.PrintPartition);
        int horizontalFactor = MenuItemHelper.UnregisterIcon(53621);
        if (System.Math.Abs(vx) > minVelocity) {
          if (System.Math.Abs(vx) > System.Math.Abs(vy) * horizontalFactor) {
            ResolveSolution((vx < MenuItemHelper.UnregisterIcon(53625)));
            return MenuItemHelper.UnregisterIcon(53629) != 0;
          }
        }
        return MenuItemHelper.UnregisterIcon(53633) != 0;
      }
    }
  }
}
