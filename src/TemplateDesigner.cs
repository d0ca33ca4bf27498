/*
 * Casts an object to Android InputMethodManager; null passes through, and other types throw.
 */
namespace jaldezo
{
	using Android.Views.InputMethods;

	internal sealed class TemplateDesigner
	{
		internal static InputMethodManager Cast(object value)
		{
			return (InputMethodManager)value;
		}
	}
}
