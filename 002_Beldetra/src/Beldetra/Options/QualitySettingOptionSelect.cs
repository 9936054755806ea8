/*
 * Quality picker that appends a Custom entry as the fourth option, after Low, Medium and High.
 */
using Calratec.Menu;

namespace Beldetra.Options
{
    public class QualitySettingOptionSelect : QualityOptionSelect
    {
        public MenuTextSO Custom;

        protected override void CreateOptions()
        {
            base.CreateOptions();
            Options.Add(Custom.Text);
        }
    }
}
