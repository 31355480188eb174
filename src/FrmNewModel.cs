using System.Windows.Forms;

namespace ObstacleDetection
{
    /// <summary>
    /// Base of the program's windows: label1 is the status line that the derived windows write to.
    /// </summary>
    public class FrmNewModel : Form
    {
        protected Label label1;

        public FrmNewModel()
        {
            label1 = new Label();
            label1.AutoSize = true;
            label1.Name = "label1";
            label1.Text = "状态监测";
            Controls.Add(label1);
        }
    }
}
