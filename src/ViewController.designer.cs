using Foundation;
using System.CodeDom.Compiler;

namespace TestInsta
{
    [Register("ViewController")]
    partial class ViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btnGoogle { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btnInsta { get; set; }

        [Action("BtnGoogle_Click:")]
        [GeneratedCode("iOS Designer", "1.0")]
        partial void BtnGoogle_Click(UIKit.UIButton sender);

        [Action("BtnInsta_Click:")]
        [GeneratedCode("iOS Designer", "1.0")]
        partial void BtnInsta_Click(UIKit.UIButton sender);

        void ReleaseDesignerOutlets()
        {
            if (btnGoogle != null)
            {
                btnGoogle.Dispose();
                btnGoogle = null;
            }

            if (btnInsta != null)
            {
                btnInsta.Dispose();
                btnInsta = null;
            }
        }
    }
}
