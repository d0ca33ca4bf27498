using System;

namespace jaldezo
{
  public partial class ToolbarQueue
  {
    /// <summary>
    /// Turns page commands and swipes into callbacks. Each callback is optional, and an unset one
    /// is skipped.
    /// </summary>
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

      private ConfigService.GroupToken reasonLength;
      private ConfigService.IconOptions picHighlighted;
      private ConfigService.XmlFileInfo refreshed;
      private ConfigService.PaneDesigner closed;
      private ConfigService.ComponentLoader loaded;
      private ConfigService.PluginResolver changed;
      private ConfigService.LineStream action;

      public ConfigService(TreeNodeSite reasonLength, WindowConverter.QueueType nodeInstance) : base(reasonLength, nodeInstance) {
      }

      /// <summary>
      /// The parameter order differs from the field order. pathSet becomes the parameterless action
      /// and propStoreCache becomes the change callback.
      /// </summary>
      public void ResolveSolution(GroupToken reasonLength, IconOptions nodeInstance, PaneDesigner addressToken, ComponentLoader timerMap, LineStream pathSet, PluginResolver propStoreCache)
      {
        this.reasonLength = reasonLength;
        picHighlighted = nodeInstance;
        closed = addressToken;
        loaded = timerMap;
        changed = propStoreCache;
        action = pathSet;
      }

      public void ResolveSolution(XmlFileInfo reasonLength)
      {
        refreshed = reasonLength;
        // Assign data.
      }

      public void UnregisterIcon()
      {
        base.ResolveSolution.EditDirectory();
      }

      public void PrintPartition()
      {
        base.ResolveSolution.EnableRegistry();
      }

      /// <summary>
      /// The command is the text before the first separator. A string without that separator makes
      /// Substring throw ArgumentOutOfRangeException.
      /// </summary>
      public void ConnectContext(String reasonLength)
      {
        String command = reasonLength.Substring(MenuItemHelper.UnregisterIcon(53593), reasonLength.IndexOf(ServerInvoker.UnregisterIcon(9522)));
        if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727276)) || ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727289))) {
          ResolveSolution(QueueSettings.UnregisterIcon(reasonLength, MenuItemHelper.UnregisterIcon(53597) != 0));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(95))) {
          // The number after the marker, trimmed by two constant offsets, reloads the settings for
          // the current category.
          base.ResolveSolution.EditDirectory(base.ResolveSolution.ProcessDirectory, System.Convert.ToInt32(reasonLength.Substring(reasonLength.IndexOf(ServerInvoker.UnregisterIcon(1727302)) + MenuItemHelper.UnregisterIcon(53601), reasonLength.Length - reasonLength.IndexOf(ServerInvoker.UnregisterIcon(1727302)) - MenuItemHelper.UnregisterIcon(53605))));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(10226))) {
          ResolveSolution(ControlTable.UnregisterIcon(reasonLength));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(10235))) {
          ResolveSolution(PathContext.UnregisterIcon(reasonLength));
        } else if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727309)) ||
          ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727318)) ||
          ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727329))) {
          ResolveSolution(reasonLength);
        }
        // This runs after the branches above, so any command other than this one also reaches the
        // group callback when its tail is numeric.
        if (ControlLayout.UnregisterIcon(command, ServerInvoker.UnregisterIcon(1727342))) {
          ResolveSolution();
        } else {
          String json = reasonLength.Substring(reasonLength.LastIndexOf(ServerInvoker.UnregisterIcon(1717885)) + MenuItemHelper.UnregisterIcon(53609));
          int imageFileIndex = MenuItemHelper.UnregisterIcon(53613);
          try {
            imageFileIndex = System.Convert.ToInt32(json);
          } catch {
            // A tail that is not numeric ends the call silently.
            return;
          }
          ResolveSolution(command, imageFileIndex);
        }
      }

      protected override void ListDeployment() {
        // No behavior.
      }

      protected override void SaveStub() {
        AddService<ToolbarQueue.ImageStack>(this);
      }

      protected override void EditPartition() {
        // No behavior.
      }

      private void ResolveSolution(string reasonLength, int nodeInstance) {
        if (this.reasonLength != null) {
          this.reasonLength(reasonLength, nodeInstance);
          // Forward event to subscriber.
        }
      }

      private void ResolveSolution(ViewInfo reasonLength) {
        if (picHighlighted != null) {
          picHighlighted(reasonLength);
        }
      }

      private void ResolveSolution(string reasonLength) {
        if (closed != null) {
          closed(reasonLength);
        }
      }

      private void ResolveSolution(ConfigStack reasonLength) {
        if (loaded != null) {
          loaded(reasonLength);
        }
      }

      private void ResolveSolution(BuilderHelper reasonLength) {
        if (changed != null) {
          changed(reasonLength);
        }
      }

      private void ResolveSolution(bool reasonLength) {
        if (refreshed != null) {
          refreshed(reasonLength);
        }
      }

      private void ResolveSolution() {
        if (action != null) {
          action();
        }
      }

      /// <summary>
      /// A fling counts only when its horizontal speed exceeds a threshold scaled by the smaller
      /// screen dimension and also exceeds the vertical speed times horizontalFactor. With a factor
      /// of 2, vx 900 and vy 400 pass, but vy 500 fails.
      /// </summary>
      public Boolean RebuildOptions(int reasonLength, int nodeInstance, int addressToken, int timerMap) {
        int minVelocity = MenuItemHelper.UnregisterIcon(53617) * System.Math.Min(ProcessResolver.UnregisterIcon, ProcessResolver.PrintPartition);
        int horizontalFactor = MenuItemHelper.UnregisterIcon(53621);
        if (System.Math.Abs(addressToken) > minVelocity) {
          if (System.Math.Abs(addressToken) > System.Math.Abs(timerMap) * horizontalFactor) {
            // The sign of the horizontal velocity decides the direction passed to the refresh
            // callback.
            ResolveSolution((addressToken < MenuItemHelper.UnregisterIcon(53625)));
            return MenuItemHelper.UnregisterIcon(53629) != 0;
          }
        }
        return MenuItemHelper.UnregisterIcon(53633) != 0;
      }
    }
  }
}
