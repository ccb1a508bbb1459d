/*
 * xUnit tests for the hElvoLio control. Each test builds a fresh control inside a Form through
 * Hosted and feeds it data from the EngineTests helpers. The tests check Message, the series lists
 * and the drawn image, and they reach the private menu items, context menu and picture box by
 * reflection. Click fires a menu item through its private field, so its handler runs as it would
 * from the UI. DesignSite and EditorHost take the designer's place, for the sample drawing and for
 * the Titles property editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Hippo;
using Hippo.ChartControl;
using Xunit;

namespace Tests
{
    public class ControlTests
    {
        /// <summary>
        /// The form is only a parent and is not shown here; tests that need a visible form call
        /// FindForm().Show() themselves.
        /// </summary>
        static hElvoLio Hosted()
        {
            Form form = new Form();
            hElvoLio chart = new hElvoLio();
            chart.Size = new Size(500, 350);
            form.Controls.Add(chart);
            return chart;
        }

        /// <summary>
        /// item must name a private ToolStripMenuItem field of hElvoLio; for any other name
        /// GetField returns null and the call throws NullReferenceException.
        /// </summary>
        static void Click(hElvoLio chart, string item)
        {
            ((ToolStripMenuItem)typeof(hElvoLio).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart)).PerformClick();
        }

        /// <summary>
        /// An empty Line list with one series is added directly to SeriesListDictionary, where the
        /// DrawRealTimeChart calls append their values.
        /// </summary>
        static SeriesList RealTimeList(hElvoLio chart)
        {
            SeriesList list = new SeriesList();
            list.ChartType = ChartType.Line;
            list.SeriesCollection.Add(new Series());
            chart.SeriesListDictionary.Add(list);
            return list;
        }

        [Fact]
        public void DrawsFromAListATableAndADictionary()
        {
            hElvoLio chart = Hosted();
            // The table overload takes the name column and then one series per value column, hence
            // two series.
            chart.DrawChart(EngineTests.Table(), "name", "sales", "cost");
            Assert.StartsWith("Hippo Message : Success", chart.Message);
            Assert.Equal(2, chart.SeriesListDictionary[0].SeriesCollection.Count);

            SeriesListDictionary lists = new SeriesListDictionary();
            lists.Add(EngineTests.Sales(ChartType.Pie));
            lists.Add(EngineTests.Sales(ChartType.Column));
            chart.DrawChart(lists);
            Assert.StartsWith("Hippo Message : Success", chart.Message);

            // A list with ChartType.None is expected to fail through the Message prefix, not
            // through an exception.
            SeriesList bad = EngineTests.Sales(ChartType.None);
            chart.DrawChart(bad);
            Assert.StartsWith("Hippo Message : Fail", chart.Message);
        }

        [Fact]
        public void SavesAndCopiesTheDrawnImage()
        {
            hElvoLio chart = Hosted();
            chart.DrawChart(EngineTests.Sales(ChartType.Column));
            // A Guid file name keeps parallel or repeated runs from clashing; the file is not
            // deleted afterwards.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            chart.SaveImage(path, System.Drawing.Imaging.ImageFormat.Png);
            // The using block frees the Bitmap's lock on the file.
            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(500, saved.Width);
            }
            chart.CopyToClipboard();

            // A failed save is expected to show in Message rather than throw.
            chart.SaveImage("/nonexistent/folder/chart.png", System.Drawing.Imaging.ImageFormat.Png);
            Assert.DoesNotContain("Success", chart.Message);
        }

        [Fact]
        public void RealTimeWindowSlidesAndResizes()
        {
            hElvoLio chart = Hosted();
            SeriesList list = RealTimeList(chart);
            // With a window of 3, the values 1 to 4 push out the oldest, which leaves 2, 3, 4.
            for (int i = 1; i <= 4; i++)
            {
                chart.DrawRealTimeChart(i, 3);
            }
            Assert.Equal(new float[] { 2, 3, 4 }, list.SeriesCollection[0].items.ConvertAll(item => item.YValue).ToArray());

            // Widening the window from 3 to 5 with one new value is expected to pad the front with
            // a 0: 0, 2, 3, 4, 5.
            chart.DrawRealTimeChart(5, 5);
            Assert.Equal(new float[] { 0, 2, 3, 4, 5 }, list.SeriesCollection[0].items.ConvertAll(item => item.YValue).ToArray());
            // Narrowing to 2 keeps only the newest two values, 5 and 6.
            chart.DrawRealTimeChart(6, 2);
            Assert.Equal(new float[] { 5, 6 }, list.SeriesCollection[0].items.ConvertAll(item => item.YValue).ToArray());

            // The SeriesItem overloads follow the same window rule, so after a window of 2 only 7
            // and 8 remain.
            chart.DrawRealTimeChart(new SeriesItem(7), 4);
            chart.DrawRealTimeChart(new SeriesItem(8), 2);
            Assert.Equal(new float[] { 7, 8 }, list.SeriesCollection[0].items.ConvertAll(item => item.YValue).ToArray());

            // After the reset, the one-argument overload is expected to fill a default window of
            // 20 items, with the new value 9 last.
            chart.ResetRealTimeData();
            chart.DrawRealTimeChart(9);
            Assert.Equal(20, list.SeriesCollection[0].items.Count);
            Assert.Equal(9, list.SeriesCollection[0].items[19].YValue);
        }

        [Fact]
        public void MenuItemsChangeTheLists()
        {
            hElvoLio chart = Hosted();
            chart.DrawChart(EngineTests.Sales(ChartType.Column));
            // Each menu click is expected to change the first list or the control's settings and
            // to redraw.
            Click(chart, "pieToolStripMenuItem");
            Assert.Equal(ChartType.Pie, chart.SeriesListDictionary[0].ChartType);
            Click(chart, "kagiToolStripMenuItem");
            Assert.Equal(ChartType.Kagi, chart.SeriesListDictionary[0].ChartType);
            Click(chart, "is3dToolStripMenuItem");
            Assert.True(chart.SeriesListDictionary[0].IsShow3D);
            Click(chart, "flatToolStripMenuItem");
            Assert.Equal(ChartDesignType.Flat, chart.DesignType);
            // The legend starts visible, so one click hides it.
            Click(chart, "legendViewToolStripMenuItem");
            Assert.False(chart.LegendBox.Visible);
            Click(chart, "bottomToolStripMenuItem");
            Assert.Equal(LegendLocation.Bottom, chart.LegendBox.Location);
            // The percent item toggles: the first click adds the percentage and the second goes
            // back to Icon_Name.
            Click(chart, "percentToolStripMenuItem");
            Assert.Equal(LegendFormat.Percent_Icon_Name, chart.LegendBox.LegendFormat);
            Click(chart, "percentToolStripMenuItem");
            Assert.Equal(LegendFormat.Icon_Name, chart.LegendBox.LegendFormat);
            // All the redraws triggered by the clicks are expected to succeed.
            Assert.StartsWith("Hippo Message : Success", chart.Message);
        }

        [Fact]
        public void ContextMenuItemsCanBeCancelled()
        {
            hElvoLio chart = Hosted();
            chart.IsUseContextMenu = true;
            // Only the Copy item is cancelled, so the test can tell a cancelled item from one left
            // alone.
            chart.ChartContextMenuCreated += (sender, e) => e.Cancel = e.ContextMenuType == ContextMenuType.Copy;
            // The form is shown so the menu can open relative to a visible control.
            chart.FindForm().Show();
            ContextMenuStrip menu = (ContextMenuStrip)typeof(hElvoLio).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
            menu.Show(chart, new Point(10, 10));
            // Items are indexed by the ContextMenuType value, so the enum order must match the
            // order of the menu items.
            Assert.False(menu.Items[(int)ContextMenuType.Copy].Visible);
            Assert.True(menu.Items[(int)ContextMenuType.Refresh].Visible);
            menu.Close();
            chart.FindForm().Close();
        }

        [Fact]
        public void TooltipLabelsSitOnTheItems()
        {
            foreach (ChartType type in new ChartType[] { ChartType.Column, ChartType.Bar, ChartType.Pie })
            {
                hElvoLio chart = Hosted();
                chart.IsShowTooltip = true;
                chart.DrawChart(EngineTests.Sales(type));
                // The tooltip labels are child controls of the private pictureBox1.
                Control box = (Control)typeof(hElvoLio).GetField("pictureBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
                // One label an item, each at its own place.
                System.Collections.Generic.HashSet<Point> places = new System.Collections.Generic.HashSet<Point>();
                foreach (Control label in box.Controls)
                {
                    places.Add(label.Location);
                }
                // Six labels are expected for each of the three chart types.
                Assert.Equal(6, box.Controls.Count);
                // Six distinct locations mean no two labels overlap at one point.
                Assert.Equal(6, places.Count);
                // A new draw releases the labels of the one before.
                Control old = box.Controls[0];
                chart.DrawChart(EngineTests.Sales(type));
                // Redrawing is expected to dispose the earlier labels, not just remove them.
                Assert.True(old.IsDisposed);
            }
        }

        /// <summary>
        /// A site whose DesignMode is true, so the control behaves as if it were on a design
        /// surface. It offers no services, because GetService returns null.
        /// </summary>
        class DesignSite : ISite
        {
            public IComponent Component { get; set; }
            public IContainer Container { get { return null; } }
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(Type serviceType) { return null; }
        }

        [Fact]
        public void SitedInTheDesignerItDrawsTheSample()
        {
            hElvoLio chart = Hosted();
            // Once sited this way, DrawSampleChart reports with the "(Sample)" prefix.
            chart.Site = new DesignSite { Component = chart, Name = "chart" };
            chart.DrawSampleChart();
            Assert.StartsWith("Hippo Message (Sample) : Success", chart.Message);
        }
    
        /// <summary>
        /// GetService returns the host itself for any type, so the editor finds
        /// IWindowsFormsEditorService here. Changed records whether the editor reported a change.
        /// </summary>
        class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            public DialogResult Result;
            public object Edited;
            public bool Changed;
            public object Instance { get; set; }
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public void OnComponentChanged() { Changed = true; }
            public bool OnComponentChanging() { return true; }
            public object GetService(Type serviceType) { return this; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            /// <summary>
            /// The object under edit is taken from the dialog's PropertyGrid. The Shown handler
            /// then edits it, the nested Label included, and sets Result.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                foreach (Control control in dialog.Controls)
                {
                    if (control is PropertyGrid) Edited = ((PropertyGrid)control).SelectedObject;
                }
                // Edits as a user would, nested label included, then closes the dialog with Result.
                dialog.Shown += delegate
                {
                    ((Title)Edited).Label.Text = Result.ToString();
                    ((Title)Edited).TitleAlign = StringAlignment.Far;
                    // Setting DialogResult on a modal form closes it, and ShowDialog then returns
                    // that result.
                    dialog.DialogResult = Result;
                };
                return dialog.ShowDialog();
            }
        }

        [Fact]
        public void PropertyEditorEditsTheObjectInPlace()
        {
            hElvoLio chart = Hosted();
            // The editor is the one attached to the Titles property, as the designer would find
            // it.
            PropertyDescriptor titles = TypeDescriptor.GetProperties(chart)["Titles"];
            System.Drawing.Design.UITypeEditor editor = (System.Drawing.Design.UITypeEditor)titles.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
            // The Label object is kept so that both passes can check it is the same object
            // afterwards.
            Hippo.Label label = chart.Titles.Label;
            chart.Titles.TitleAlign = StringAlignment.Center;
            // OK runs first: the Cancel pass relies on the text "OK" that the OK pass left in the
            // label.
            foreach (DialogResult result in new DialogResult[] { DialogResult.OK, DialogResult.Cancel })
            {
                EditorHost host = new EditorHost { Instance = chart, Result = result };
                // EditValue is expected to hand back the same Titles object, edited in place
                // rather than replaced.
                Assert.Same(chart.Titles, editor.EditValue(host, host, chart.Titles));
                Assert.Same(chart.Titles, host.Edited);
                // OnComponentChanged is expected only when the dialog closes with OK.
                Assert.Equal(result == DialogResult.OK, host.Changed);
                // OK keeps the edits; Cancel puts back what OK left, in the same label object.
                Assert.Same(label, chart.Titles.Label);
                // In the Cancel pass the dialog set the text to "Cancel", and the restore puts
                // "OK" back into the same Label object.
                Assert.Equal("OK", label.Text);
                Assert.Equal(result == DialogResult.OK ? StringAlignment.Far : StringAlignment.Center, chart.Titles.TitleAlign);
                // Setting Center again makes the Cancel pass open with a known state, which is the
                // value the restore must bring back.
                chart.Titles.TitleAlign = StringAlignment.Center;
            }
        }
    }
}
