// Stand-in for the Android platform (Mono.Android with Google Play services): AccountPicker is a sign-in
// service, and there are no accounts here. The intent it gives names the account chooser, which nothing on this
// machine answers with an account: a host that answers it at all can only answer Result.Canceled with no data.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Accounts
{
	public class Account : Java.Lang.Object { }
}

namespace Android.Gms.Common
{
	public static class AccountPicker
	{
		public const string ActionChooseAccount = "com.google.android.gms.common.account.CHOOSE_ACCOUNT";

		public static Intent NewChooseAccountIntent(Android.Accounts.Account selectedAccount, IList<Android.Accounts.Account> allowableAccounts, string[] allowableAccountTypes, bool alwaysPromptForAccount, string descriptionOverrideText, string addAccountAuthTokenType, string[] addAccountRequiredFeatures, Bundle addAccountOptions)
		{
			return new Intent(ActionChooseAccount).PutExtra("allowableAccountTypes", allowableAccountTypes);
		}
	}
}
