// Stand-in for the product's licence component (UICtrl.Verification). There is no licence
// server or key here: Verify always refuses, so the program runs as a trial.
using System;

namespace UICtrl
{
    public class Verification
    {
        // The checksum frmMain expects from the component before it starts.
        private const string ComponentCheckSum = "MW7ZAP77";

        /// <summary>
        /// Always false: no key, setting, file, date or argument makes this copy licensed.
        /// </summary>
        public bool Verify()
        {
            return false;
        }

        public string GetCheckSum()
        {
            return ComponentCheckSum;
        }

        /// <summary>
        /// There is no store here, so the purchase page is only announced.
        /// </summary>
        public void OpenBuyNowURL()
        {
            Console.WriteLine("UICtrl stand-in: the purchase page would open here.");
        }
    }
}
