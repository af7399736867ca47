using System;
using System.Drawing;
using System.Windows.Forms;
using App.Menus;

namespace VideoLogoRemover
{
    public enum DisplayMessageType1
    {
        License_Expired,
        License_N_Days_Remaining
    }

    /// <summary>
    /// The trial dialog: tells the days left, offers buying, entering a key, going on with the
    /// trial while days are left, or leaving. purchaseId and maxExpDays are yyyyMMddHHmmss times;
    /// the trial ends at maxExpDays.
    /// </summary>
    public class frmPurchase : CustomForm
    {
        /// <summary>
        /// True once the user goes on with the trial: the program runs as a trial.
        /// </summary>
        public static bool RenMove = false;

        /// <summary>
        /// True unless the user goes on with the trial; the caller then ends the program.
        /// </summary>
        public bool btnExitVisible = true;
        public int DaysLeft = 0;

        Label lblMessage = new Label();
        Button btnBuy = new Button();
        Button btnKey = new Button();
        Button btnContinue = new Button();
        Button btnExit = new Button();

        public frmPurchase(DisplayMessageType1 messageType, string purchaseId, string maxExpDays)
        {
            DaysLeft = GetDaysLeft(maxExpDays, DateTime.Now);
            if (messageType == DisplayMessageType1.License_Expired) DaysLeft = 0;

            InitializeDialog(AppFiles.AppTitle, 420, 150);

            lblMessage.SetBounds(12, 12, 396, 60);
            lblMessage.Text = DaysLeft > 0
                ? "This is a trial version. " + DaysLeft + " day(s) of the trial are left."
                : "The trial period is over. Please buy a licence key to go on using the program.";
            btnBuy.SetBounds(12, 100, 90, 30);
            btnBuy.Text = "Buy";
            btnBuy.Image = Icons.cart_icon_b_24;
            btnBuy.Click += (s, e) => System.Diagnostics.Process.Start(Resources.Links.WEBSTORE_ORDER_URL);
            btnKey.SetBounds(110, 100, 90, 30);
            btnKey.Text = "Enter key";
            btnKey.Click += (s, e) => new frmAdeia().ShowDialog(this);
            btnContinue.SetBounds(208, 100, 110, 30);
            btnContinue.Text = "Continue trial";
            btnContinue.Visible = DaysLeft > 0;
            btnContinue.Click += btnContinue_Click;
            btnExit.SetBounds(326, 100, 82, 30);
            btnExit.Text = "Exit";
            btnExit.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblMessage, btnBuy, btnKey, btnContinue, btnExit });
        }

        /// <summary>
        /// Whole days from now to the trial's end, counting a part day as a day; 0 when the end
        /// has passed or cannot be read.
        /// </summary>
        public static int GetDaysLeft(string maxExpDays, DateTime now)
        {
            try
            {
                return Math.Max(0, (int)Math.Ceiling((App.Menus.LicenseValidator.ParseTimestamp(maxExpDays) - now).TotalDays));
            }
            catch
            {
                return 0;
            }
        }

        void btnContinue_Click(object sender, EventArgs e)
        {
            RenMove = true;
            btnExitVisible = false;
            Close();
        }
    }
}
