/*
 * Checks the plugin loader against a throwaway folder, then the AVR timer calculator and control
 * that it loads. The loader test expects one plugin to be kept, its Host wired back to the
 * scanning services, and the list emptied when a missing folder is rescanned. The calculator tests
 * trace the formulas with numbers, and the control test reaches private controls through
 * reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AVRTimerPlugin;
using WinHeist.Plugin;
using Xunit;
using Calc = AVRTimerPlugin.Classes.AVRTimer;

namespace WinHeist.Tests
{
    public class PluginTests
    {
        [Fact]
        public void FindPluginsKeepsThePluginAndPassesOverOtherFiles()
        {
            string dir = TestDatabase.NewFolder();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "AVRTimerPlugin.dll"), Path.Combine(dir, "AVRTimerPlugin.dll"));
            File.Copy(Path.Combine(bin, "PluginInterface.dll"), Path.Combine(dir, "PluginInterface.dll"));
            // A text file with a DLL name must be passed over without stopping the scan.
            File.WriteAllText(Path.Combine(dir, "notes.dll"), "not an assembly");

            PluginServices services = new PluginServices();
            services.FindPlugins(dir);

            AvailablePlugin plugin = Assert.Single(services.AvailablePlugins);
            Assert.Same(plugin, services.AvailablePlugins.Find("AVRTimer"));
            Assert.Same(services, plugin.Instance.Host);
            Assert.Equal("AVR Timer", plugin.Instance.MenuItemCaption);
            Assert.IsAssignableFrom<AVRTimerControl>(plugin.Instance.MainInterface);
            Assert.Null(services.AvailablePlugins.Find("none"));

            // Scanning a missing folder leaves the list empty, so a scan does not keep the plugins
            // found by the one before it.
            services.FindPlugins(Path.Combine(dir, "missing"));
            Assert.Empty(services.AvailablePlugins);
        }

        [Fact]
        public void FrequencyAndCompareValueAreInverses()
        {
            Calc calc = new Calc { CPUFrequency = 16 };
            Calc.ModusOperandi ctc = calc.ModeOfOperation_16Bit[4];
            // 16 000 000 / (64 × (249 + 1)) = 1000 Hz, and the inverse call gives 249 back from
            // 1000 Hz.
            Assert.Equal(1000.0, calc.DoFrequencyCalculation(ctc, calc.Prescale_Normal[2], 249), 6);
            Assert.Equal(249, calc.DoOCRCalculation(ctc, 64, 1000));

            foreach (int mode in new[] { 8, 9, 10 })
            {
                // Phase correct and phase and frequency correct: f = fclk / (2 N TOP)
                Calc.ModusOperandi mo = calc.ModeOfOperation_16Bit[mode];
                // 16 000 000 / (2 × 8 × 1000) = 1000 Hz, with no +1 added to the compare value in
                // these modes.
                Assert.Equal(1000, calc.DoOCRCalculation(mo, 8, 1000));
                Assert.Equal(1000.0, calc.DoFrequencyCalculation(mo, calc.Prescale_Normal[1], 1000), 6);
            }
        }

        [Fact]
        public void FixedTopModeUsesItsOwnTopAndHasNoCompareValue()
        {
            Calc calc = new Calc { CPUFrequency = 16 };
            Calc.ModusOperandi normal = calc.ModeOfOperation_8Bit[0];
            // The 10 passed in is ignored: 16 000 000 / (64 × 256) = 976.5625 Hz.
            Assert.Equal(976.5625, calc.DoFrequencyCalculation(normal, calc.Prescale_Normal[2], 10), 6);
            Assert.Equal(0, calc.DoOCRCalculation(normal, 64, 1000));
        }

        [Fact]
        public void ControlShowsTheFrequencyAndTakesTheTimer2Prescalers()
        {
            using (AVRTimerControl control = new AVRTimerControl())
            {
                ComboBox timer = Field<ComboBox>(control, "cbTimer");
                ComboBox prescaler = Field<ComboBox>(control, "cbPrescaler");
                Label frequency = Field<Label>(control, "lblFrequency");
                Control clock = Field<Control>(control, "tbClock");

                clock.Text = "16";
                prescaler.SelectedIndex = 2;
                Assert.Equal("976.56", frequency.Text);

                // Timer index 2 brings a seven-entry prescaler list and keeps the 64 divider
                // selected.
                timer.SelectedIndex = 2;
                Assert.Equal(7, prescaler.Items.Count);
                Assert.Equal("Clock / 64", prescaler.SelectedItem);
                timer.SelectedIndex = 1;
                Assert.Equal(5, prescaler.Items.Count);

                // A clock text that does not parse blanks the frequency rather than throwing.
                clock.Text = "1x";
                Assert.Equal(string.Empty, frequency.Text);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // A wrong field name makes GetField return null, so the test fails with a
            // NullReferenceException rather than an assertion.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
