/*
 * Gathers dozens of stateless static helper classes. Each one wraps a single language-level
 * operation behind a static method called UnregisterIcon: casting or as-converting an object to a
 * concrete type, allocating an array of a given length, returning the RuntimeTypeHandle of a fixed
 * type, reading an array length, concatenating or comparing strings, doing date arithmetic, or
 * converting between value types. No class calls another, so they can be used in any order.
 * SelectionResolver calls them in place of the inline operation. For example, it turns the handle
 * from MenuItemType into a Type to start an activity, and it reads the ConnectivityManager through
 * PageStack.
 */
namespace jaldezo
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Android.App;
    using Android.Content;
    using Android.Net;
    using Android.Views;
    using Android.Widget;
    using System.Security.Cryptography;

    /// <summary>
    /// Returns the runtime handle of SelectionResolver. A caller must pass it through
    /// Type.GetTypeFromHandle to get a Type back, for example to build an Intent that targets that
    /// activity.
    /// </summary>
    internal sealed class ActionInfo
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(SelectionResolver).TypeHandle;
        }
    }

    internal sealed class ActionResolver
    {
        /// <summary>
        /// Converts the int with Java.Lang.Object's conversion operator, so the number can be
        /// passed to Android APIs that take Java objects. PcitureContext performs the reverse
        /// conversion.
        /// </summary>
        internal static Java.Lang.Object UnregisterIcon(int value)
        {
            return (Java.Lang.Object)value;
        }
    }

    internal sealed class ActivatorDictionary
    {
        /// <summary>
        /// Hard cast: an argument that is not an Exception throws InvalidCastException. Null passes
        /// through as null because Exception is a reference type.
        /// </summary>
        internal static Exception UnregisterIcon(object value)
        {
            return (Exception)value;
        }
    }

    internal sealed class ActivatorEditor
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.AtlasVisualStyle).TypeHandle;
        }
    }

    internal sealed class ActivatorProvider
    {
        /// <summary>
        /// Uses as, so any value that is not an XmlElement, null included, yields null instead of
        /// throwing. DiskEditor is the throwing counterpart for the same type.
        /// </summary>
        internal static System.Xml.XmlElement UnregisterIcon(object value)
        {
            return value as XmlElement;
        }
    }

    internal sealed class ActivatorQueue
    {
        /// <summary>
        /// Allocates an array whose slots all start as null. A negative length throws
        /// OverflowException, and zero yields an empty array.
        /// </summary>
        internal static ArrayAdapter<string>[] UnregisterIcon(int length)
        {
            return new ArrayAdapter<string>[length];
        }
    }

    internal sealed class ActivatorType
    {
        /// <summary>
        /// Concatenates left to right, treating a null argument as an empty string, so ("a", null,
        /// "c") gives "ac".
        /// </summary>
        internal static string UnregisterIcon(string first, string second, string third)
        {
            return first + second + third;
        }
    }

    internal sealed class ActivityEditor
    {
        internal static AssistantSet UnregisterIcon(object value)
        {
            return (AssistantSet)value;
        }
    }

    internal sealed class AddinDictionary
    {
        /// <summary>
        /// Soft cast: callers get null for any object that is not a CheckBox and must check for it
        /// before use.
        /// </summary>
        internal static CheckBox UnregisterIcon(object value)
        {
            return value as CheckBox;
        }
    }

    internal sealed class AspectDesigner
    {
        internal static TableRow UnregisterIcon(object value)
        {
            return (TableRow)value;
        }
    }

    internal sealed class AssemblyLayout
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.Symmetry).TypeHandle;
        }
    }

    internal sealed class AssemblyTree
    {
        /// <summary>
        /// Relies on Android.Graphics.Color's implicit conversion to int, which packs the alpha,
        /// red, green and blue channels into one ARGB integer.
        /// </summary>
        internal static int UnregisterIcon(Android.Graphics.Color value)
        {
            return value;
        }
    }

    internal sealed class AssistantCollection
    {
        internal static string UnregisterIcon(object value)
        {
            return value as string;
        }
    }

    internal sealed class AssistantInvoker
    {
        internal static object[] UnregisterIcon(int length)
        {
            // Every slot of the new array is null until filled. A negative length throws
            // OverflowException.
            return new object[length];
        }
    }

    internal sealed class BitmapFactory
    {
        internal static MelveRix.BagwaSeason UnregisterIcon(object value)
        {
            return (MelveRix.BagwaSeason)value;
        }
    }

    internal sealed class BitmapList
    {
        /// <summary>
        /// Overwrites the caller's RSAParameters with its default value, leaving every field of the
        /// struct a null reference. The arrays the struct referenced before are dropped, not
        /// modified.
        /// </summary>
        internal static void UnregisterIcon(ref RSAParameters value)
        {
            value = default;
        }
    }

    internal sealed class BitmapType
    {
        /// <summary>
        /// Widens the array length to nuint. Length is never negative, so the numeric value is
        /// unchanged. A null array throws NullReferenceException when Length is read.
        /// </summary>
        internal static nuint UnregisterIcon(System.Reflection.Assembly[] values)
        {
            return (nuint)values.Length;
        }
    }

    internal sealed class BookmarkInfo
    {
        internal static ViewGroup UnregisterIcon(object value)
        {
            return (ViewGroup)value;
        }
    }

    internal sealed class Builder
    {
        internal static EditText UnregisterIcon(object value)
        {
            return (EditText)value;
        }
    }

    internal sealed class BuilderInvoker
    {
        internal static ConnectionInfo UnregisterIcon(object value)
        {
            return (ConnectionInfo)value;
        }
    }

    internal sealed class BuilderLayout
    {
        /// <summary>
        /// Returns the element count directly. Passing a null array throws NullReferenceException
        /// rather than returning zero.
        /// </summary>
        internal static int UnregisterIcon(int[] values)
        {
            return values.Length;
        }
    }

    internal sealed class ClientDesigner
    {
        /// <summary>
        /// Subtracts right from left, so the result is negative when right is later. For example,
        /// 10:30 minus 10:00 gives 00:30:00. Only the tick counts take part; the Kind of either
        /// value is ignored.
        /// </summary>
        internal static TimeSpan UnregisterIcon(DateTime left, DateTime right)
        {
            return left - right;
        }
    }

    internal sealed class CommandOptions
    {
        /// <summary>
        /// Adds offset to time. The result keeps the Kind of time, and a sum outside the DateTime
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        internal static System.DateTime UnregisterIcon(System.DateTime time, System.TimeSpan offset)
        {
            return time + offset;
        }
    }

    internal sealed class CommandTree
    {
        /// <summary>
        /// Soft cast to DomainType: a mismatched object or null both give null.
        /// </summary>
        internal static DomainType UnregisterIcon(object value)
        {
            return value as DomainType;
        }
    }

    internal sealed class ComponentManager
    {
        internal static ScrollView UnregisterIcon(object value)
        {
            return (ScrollView)value;
        }
    }

    internal sealed class ComponentSet
    {
        internal static LayoutInflater UnregisterIcon(object value)
        {
            return (LayoutInflater)value;
        }
    }

    internal sealed class Condition
    {
        internal static PathSettings UnregisterIcon(object value)
        {
            return value as PathSettings;
        }
    }

    internal sealed class ConditionCollection
    {
        internal static TextView UnregisterIcon(object value)
        {
            return value as TextView;
        }
    }

    internal sealed class ConfigFactory
    {
        internal static Type[] UnregisterIcon(int length)
        {
            return new Type[length];
        }
    }

    internal sealed class ContextService
    {
        internal static byte[] UnregisterIcon(object value)
        {
            // Casts to a byte array, so null stays null and any other object type throws
            // InvalidCastException.
            return (byte[])value;
        }
    }

    internal sealed class ControlContext
    {
        internal static Activity UnregisterIcon(object value)
        {
            return value as Activity;
        }
    }

    internal sealed class ControlDesigner
    {
        internal static Button UnregisterIcon(object value)
        {
            return (Button)value;
        }
    }

    internal sealed class ControlFactory
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.SymmetryRefEnum).TypeHandle;
        }
    }

    internal sealed class ControlLayout
    {
        /// <summary>
        /// String value equality: an ordinal, case-sensitive comparison of the characters. Two
        /// nulls are equal, and null is unequal to every string, the empty string included.
        /// </summary>
        internal static bool UnregisterIcon(string left, string right)
        {
            return left == right;
        }
    }

    internal sealed class ControlSet
    {
        internal static MelveRix.AtlasVisualStyle UnregisterIcon(object value)
        {
            return (MelveRix.AtlasVisualStyle)value;
        }
    }

    internal sealed class ControlStack
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.BagwaSeason).TypeHandle;
        }
    }

    internal sealed class DatabaseInvoker
    {
        internal static Android.Content.Context UnregisterIcon(object value)
        {
            // Casts to an Android Context, so callers can pass any Activity or other Context
            // subclass. Anything else throws InvalidCastException.
            return (Android.Content.Context)value;
        }
    }

    internal sealed class DatabaseLoader
    {
        internal static ListView UnregisterIcon(object value)
        {
            return (ListView)value;
        }
    }

    internal sealed class DeviceLayout
    {
        internal static System.Json.JsonObject UnregisterIcon(object value)
        {
            // Cast to a System.Json JsonObject. A JsonArray or JsonPrimitive passed here throws
            // InvalidCastException.
            return (System.Json.JsonObject)value;
        }
    }

    internal sealed class DeviceManager
    {
        internal static MelveRix.Sources UnregisterIcon(object value)
        {
            return (MelveRix.Sources)value;
        }
    }

    internal sealed class DialogLayout
    {
        internal static char[] UnregisterIcon(int length)
        {
            // The returned char array is filled with '\0'. Zero gives an empty array, and a
            // negative length throws OverflowException.
            return new char[length];
        }
    }

    internal sealed class DialogLoader
    {
        /// <summary>
        /// Converts a .NET string to a Java object with Java.Lang.Object's explicit conversion
        /// operator.
        /// </summary>
        internal static Java.Lang.Object UnregisterIcon(string value)
        {
            return (Java.Lang.Object)value;
        }
    }

    internal sealed class DiskEditor
    {
        internal static XmlElement UnregisterIcon(object value)
        {
            // Throwing counterpart of ActivatorProvider: a non-XmlElement argument raises
            // InvalidCastException instead of producing null.
            return (XmlElement)value;
        }
    }

    internal sealed class DockingPaneFactory
    {
        internal static DirectoryList UnregisterIcon(object value)
        {
            return (DirectoryList)value;
        }
    }

    internal sealed class DockingPaneInfo
    {
        internal static string UnregisterIcon(System.Json.JsonValue value)
        {
            // Uses JsonValue's explicit conversion to string, so the result depends on that
            // library's rules for the kind of JSON value passed.
            return (string)value;
        }
    }

    internal sealed class DockingPaneStream
    {
        internal static RadioButton UnregisterIcon(object value)
        {
            return value as RadioButton;
        }
    }

    internal sealed class DomainSerializer
    {
        internal static MelveRix.SolbenorFamilyId[] UnregisterIcon(int length)
        {
            return new MelveRix.SolbenorFamilyId[length];
        }
    }

    internal sealed class DomainSite
    {
        internal static ProcessSettings UnregisterIcon(object value)
        {
            return (ProcessSettings)value;
        }
    }

    internal sealed class DriveType
    {
        internal static MelveRix.SolbenorFamilyId UnregisterIcon(object value)
        {
            // Plain cast, so the result follows the target type's cast rules. A mismatched object
            // throws InvalidCastException.
            return (MelveRix.SolbenorFamilyId)value;
        }
    }

    internal sealed class EmulatorHelper
    {
        internal static PathSettings UnregisterIcon(object value)
        {
            return (PathSettings)value;
        }
    }

    internal sealed class EmulatorInfo
    {
        internal static DockingPaneTable<NetworkContext>[] UnregisterIcon(int length)
        {
            return new DockingPaneTable<NetworkContext>[length];
        }
    }

    internal sealed class EmulatorQueue
    {
        internal static ViewGroup UnregisterIcon(object value)
        {
            return value as ViewGroup;
        }
    }

    internal sealed class FileContext
    {
        /// <summary>
        /// Compares Type objects by reference. The runtime keeps one Type object per runtime type,
        /// so typeof(int) against 5.GetType() compares equal and this returns false.
        /// </summary>
        internal static bool UnregisterIcon(Type left, Type right)
        {
            return left != right;
        }
    }

    internal sealed class FormDictionary
    {
        internal static DiskTree UnregisterIcon(object value)
        {
            return (DiskTree)value;
        }
    }

    internal sealed class FormEventArgs
    {
        internal static MelveRix.Symmetry UnregisterIcon(object value)
        {
            return (MelveRix.Symmetry)value;
        }
    }

    internal sealed class FormLayout
    {
        internal static TextView UnregisterIcon(object value)
        {
            return (TextView)value;
        }
    }

    internal sealed class FormScope
    {
        internal static QueueStream UnregisterIcon(object value)
        {
            return (QueueStream)value;
        }
    }

    internal sealed class FormStream
    {
        /// <summary>
        /// Returns the object only when it implements IDisposable, letting a caller dispose it
        /// conditionally. Every other value, null included, gives null.
        /// </summary>
        internal static IDisposable UnregisterIcon(object value)
        {
            return value as IDisposable;
        }
    }

    internal sealed class FunctionDesigner
    {
        internal static bool UnregisterIcon(string left, string right)
        {
            // Logical negation of the ControlLayout comparison: ordinal, case-sensitive, and null
            // differs from every non-null string.
            return left != right;
        }
    }

    internal sealed class FunctionType
    {
        internal static ProcessList UnregisterIcon(object value)
        {
            return (ProcessList)value;
        }
    }

    internal sealed class GroupContext
    {
        internal static System.Drawing.PointF UnregisterIcon(System.Drawing.Point value)
        {
            // Implicit widening from Point to PointF: (3, 4) becomes (3.0f, 4.0f) with no loss.
            return value;
        }
    }

    internal sealed class GroupResolver
    {
        internal static float[] UnregisterIcon(int length)
        {
            // New float array whose entries are all 0.0f. A negative length throws
            // OverflowException.
            return new float[length];
        }
    }

    internal sealed class IconList
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            // Handle of System.Int32, turned back into a Type the same way as the other handle
            // helpers.
            return typeof(int).TypeHandle;
        }
    }

    internal sealed class Image
    {
        internal static Switch UnregisterIcon(object value)
        {
            return (Switch)value;
        }
    }

    internal sealed class ImageQueue
    {
        internal static List<MelveRix.SolbenorFamilyId> UnregisterIcon(object value)
        {
            return (List<MelveRix.SolbenorFamilyId>)value;
        }
    }

    internal sealed class LineFactory
    {
        internal static EditorEditor[] UnregisterIcon(int length)
        {
            return new EditorEditor[length];
        }
    }

    internal sealed class MemoryEditor
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.Sources).TypeHandle;
        }
    }

    internal sealed class MemoryInfo
    {
        internal static System.Json.JsonArray UnregisterIcon(object value)
        {
            return (System.Json.JsonArray)value;
        }
    }

    internal sealed class MemoryLayout
    {
        internal static double[] UnregisterIcon(int length)
        {
            return new double[length];
        }
    }

    internal sealed class MenuContext
    {
        internal static MethodFactory UnregisterIcon(object value)
        {
            return value as MethodFactory;
        }
    }

    internal sealed class MenuDesigner
    {
        internal static MelveRix.SymmetryRefEnum UnregisterIcon(object value)
        {
            return (MelveRix.SymmetryRefEnum)value;
        }
    }

    internal sealed class MenuFactory
    {
        internal static int UnregisterIcon(string[] values)
        {
            return values.Length;
        }
    }

    internal sealed class MenuItemManager
    {
        internal static System.Drawing.PointF UnregisterIcon(System.Drawing.PointF point, System.Drawing.SizeF size)
        {
            // Offsets the point by the size: X grows by Width and Y by Height, so (1, 2) plus size
            // (3, 4) gives (4, 6).
            return point + size;
        }
    }

    internal sealed class MenuItemType
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            // Handle of ConditionInfo. SelectionResolver.Leave converts it with
            // Type.GetTypeFromHandle to build the Intent for the next activity.
            return typeof(ConditionInfo).TypeHandle;
        }
    }

    internal sealed class MenuList
    {
        internal static View UnregisterIcon(object value)
        {
            return (View)value;
        }
    }

    internal sealed class MenuQueue
    {
        internal static ProcessSettings[] UnregisterIcon(int length)
        {
            return new ProcessSettings[length];
        }
    }

    internal sealed class MethodCollection
    {
        internal static int UnregisterIcon(EditorEditor[] values)
        {
            return values.Length;
        }
    }

    internal sealed class MethodInfo
    {
        internal static void UnregisterIcon(ref System.Drawing.PointF value)
        {
            // Resets the caller's PointF to (0, 0), which makes its IsEmpty property true.
            value = default;
        }
    }

    internal sealed class NetworkResolver
    {
        internal static void UnregisterIcon(ref System.Drawing.Point value)
        {
            // Resets the caller's integer Point to (0, 0) through the ref parameter, so the
            // caller's own variable changes.
            value = default;
        }
    }

    internal sealed class NodeAttribute
    {
        internal static List<int> UnregisterIcon(object value)
        {
            return (List<int>)value;
        }
    }

    internal sealed class OptionsHelper
    {
        internal static MelveRix.SolbenorGroupId UnregisterIcon(object value)
        {
            return (MelveRix.SolbenorGroupId)value;
        }
    }

    internal sealed class OptionsLayout
    {
        /// <summary>
        /// Same widening as BitmapType, for a different element type. A null array throws when
        /// Length is read.
        /// </summary>
        internal static nuint UnregisterIcon(MelveRix.SolbenorGroupId[] values)
        {
            return (nuint)values.Length;
        }
    }

    internal sealed class OutlineContext
    {
        internal static System.Drawing.Rectangle[] UnregisterIcon(int length)
        {
            // Each Rectangle in the new array starts as the default all-zero rectangle, because
            // Rectangle is a value type.
            return new System.Drawing.Rectangle[length];
        }
    }

    internal sealed class OutlineSite
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.SolbenorKeywordSection).TypeHandle;
        }
    }

    internal sealed class PackageInfo
    {
        internal static nuint UnregisterIcon(MelveRix.SolbenorFamilyId[] values)
        {
            return (nuint)values.Length;
        }
    }

    internal sealed class PackageQueue
    {
        internal static RadioButton UnregisterIcon(object value)
        {
            return (RadioButton)value;
        }
    }

    internal sealed class PageDictionary
    {
        internal static Spinner[] UnregisterIcon(int length)
        {
            return new Spinner[length];
        }
    }

    internal sealed class PageOptions
    {
        internal static LinearLayout UnregisterIcon(object value)
        {
            return (LinearLayout)value;
        }
    }

    internal sealed class PageStack
    {
        /// <summary>
        /// Casts the result of GetSystemService to ConnectivityManager. Null passes through, which
        /// is why SelectionResolver checks the manager for null. A service object of another type
        /// throws InvalidCastException.
        /// </summary>
        internal static ConnectivityManager UnregisterIcon(object value)
        {
            return (ConnectivityManager)value;
        }
    }

    internal sealed class PaneToken
    {
        internal static MelveRix.SolbenorKeywordSection UnregisterIcon(object value)
        {
            return (MelveRix.SolbenorKeywordSection)value;
        }
    }

    internal sealed class PaneTree
    {
        internal static System.Drawing.RectangleF UnregisterIcon(System.Drawing.Rectangle value)
        {
            // Implicit widening from Rectangle to RectangleF: X, Y, Width and Height keep their
            // values as floats.
            return value;
        }
    }

    internal sealed class PaneType
    {
        /// <summary>
        /// Four-way variant of ActivatorType. Nulls count as empty strings, so only the non-null
        /// parts appear, in argument order.
        /// </summary>
        internal static string UnregisterIcon(string first, string second, string third, string fourth)
        {
            return first + second + third + fourth;
        }
    }

    internal sealed class PartitionInvoker
    {
        internal static Spinner UnregisterIcon(object value)
        {
            return (Spinner)value;
        }
    }

    internal sealed class PartitionStack
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(PathService).TypeHandle;
        }
    }

    internal sealed class PathResolver
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(DeviceList).TypeHandle;
        }
    }

    internal sealed class PcitureContext
    {
        internal static int UnregisterIcon(Java.Lang.Object value)
        {
            // Reverse of ActionResolver: converts the Java object to int with Java.Lang.Object's
            // explicit conversion operator.
            return (int)value;
        }
    }

    internal sealed class PcitureStack
    {
        internal static MelveRix.ProjectionKind UnregisterIcon(object value)
        {
            return (MelveRix.ProjectionKind)value;
        }
    }

    internal sealed class ProjectAttribute
    {
        internal static XmlNode UnregisterIcon(object value)
        {
            return (XmlNode)value;
        }
    }

    internal sealed class ProjectFactory
    {
        internal static byte[] UnregisterIcon(int length)
        {
            // New byte array filled with zeros. A negative length throws OverflowException.
            return new byte[length];
        }
    }

    internal sealed class QueueOptions
    {
        /// <summary>
        /// Widens a Spinner array's length to nuint. A null array throws NullReferenceException.
        /// </summary>
        internal static nuint UnregisterIcon(Spinner[] values)
        {
            return (nuint)values.Length;
        }
    }

    internal sealed class ReferenceFactory
    {
        internal static EditorLoader UnregisterIcon(object value)
        {
            return (EditorLoader)value;
        }
    }

    internal sealed class ReferenceList
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.ProjectionKind).TypeHandle;
        }
    }

    internal sealed class ReferenceOptions
    {
        internal static RuntimeTypeHandle UnregisterIcon()
        {
            return typeof(MelveRix.SolbenorGroupId).TypeHandle;
        }
    }

    internal sealed class ReferenceSite
    {
        internal static System.Net.HttpWebRequest UnregisterIcon(object value)
        {
            // Cast to HttpWebRequest. It fails with InvalidCastException for any other WebRequest
            // subtype, so callers must pass an object of that exact type or a subclass.
            return (System.Net.HttpWebRequest)value;
        }
    }
}
