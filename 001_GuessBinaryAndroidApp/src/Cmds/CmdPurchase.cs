using Android.App;
using GuessBinaryAndroidApp.Activities;

namespace GuessBinaryAndroidApp.Cmds
{
    /// <summary>
    /// Opens the shop dialog, with the discounted products when discounted is true.
    /// </summary>
    public class CmdPurchase : ICmd
    {
        private Activity CmdActivity;
        private bool discounted;

        public CmdPurchase(Activity activity, bool discounted)
        {
            CmdActivity = activity;
            this.discounted = discounted;
        }

        public void Execute()
        {
            PurchaseFragment.newInstance(discounted).Show(CmdActivity.FragmentManager, "purchaseFragment");
        }
    }
}
