/*
 * Exercises three of the program's WinForms controls, each built in code and, for the two grids,
 * shown in a real form. The tree grid turns child nodes into grid rows only while their parent is
 * expanded. The filterable grid picks a filter type per column and narrows its embedded
 * DataGridView as filter text changes. The dB trackbar snaps and clamps values to its step and
 * limits. Each test sets properties, then checks row counts and values after every change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Presentation.UserControls.ExpandableDataGridView;
using AudioConsole.Presentation.UserControls.FilterableDataGrid;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters;
using Xunit;

namespace AudioConsole.Controls.Tests
{
    public class GridTests
    {
        [Fact]
        public void TreeGridExpandsAndCollapsesANode()
        {
            using (Form form = new Form())
            {
                // The tree column comes first, so nodes are added with three cell values in column
                // order.
                TreeGridView tgv = new TreeGridView { Dock = DockStyle.Fill };
                tgv.Columns.Add(new TreeGridColumn { Name = "colType" });
                tgv.Columns.Add("Date", "Date");
                tgv.Columns.Add("MeasureType", "MeasureType");
                form.Controls.Add(tgv);
                form.Show();

                // as CombiReports.AddNodeToTreeView: a measure with a speech child
                TreeGridNode audio = tgv.Nodes.Add("", "2024-01-02", "1");
                // The child node belongs to the parent node but is no grid row until the parent is
                // expanded.
                TreeGridNode speech = audio.Nodes.Add("", "2024-01-02", 3);
                TreeGridNode tymp = tgv.Nodes.Add("", "2024-02-03", "2");

                // While collapsed, only the two top-level nodes are rows.
                Assert.Equal(2, tgv.Rows.Count);
                // Expanding inserts the child directly after its parent, which pushes the second
                // top-level node from index 1 to index 2.
                Assert.True(audio.Expand());
                Assert.Equal(3, tgv.Rows.Count);
                Assert.Same(speech, tgv.Rows[1]);
                // The cell keeps the boxed int it was given: a string "3" would not equal 3 here.
                Assert.Equal(3, speech.Cells[2].Value);
                Assert.Equal(2, tymp.RowIndex);

                Assert.True(audio.Collapse());
                Assert.Equal(2, tgv.Rows.Count);
                Assert.Same(tymp, tgv.Rows[1]);
                // Collapsing removes the child's row, so its RowIndex becomes -1.
                Assert.Equal(-1, speech.RowIndex);

                // Both the grid rows and the node collection are cleared, and afterwards no node
                // is left.
                tgv.Rows.Clear();
                tgv.Nodes.Clear();
                Assert.Empty(tgv.Nodes);
            }
        }

        [Fact]
        public void FilterableGridFiltersRowsByTypedValue()
        {
            DataTable patients = new DataTable();
            patients.Columns.Add("lastName", typeof(string));
            patients.Columns.Add("birthDate", typeof(DateTime));
            patients.Rows.Add("Hansen", new DateTime(1950, 3, 1));
            patients.Rows.Add("Jensen", new DateTime(1980, 6, 2));
            patients.Rows.Add("O'Hara", new DateTime(1990, 1, 5));

            using (Form form = new Form())
            {
                FilterableDataGrid grid = new FilterableDataGrid { Dock = DockStyle.Fill };
                // The default filter type is used for the string column, while the DateTime column
                // still gets a DateGridFilter.
                grid.FilterFactory = new DefaultGridFilterFactory { DefaultGridFilterType = typeof(TextGridFilter) };
                int changes = 0;
                grid.AfterFiltersChanged += (s, e) => changes++;
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = patients.DefaultView;

                IGridFilter name = grid.GetGridFilters().GetByDataPropertyName("lastName");
                Assert.IsType<TextGridFilter>(name);
                Assert.IsType<DateGridFilter>(grid.GetGridFilters().GetByDataPropertyName("birthDate"));

                // Setting the filter text is enough to refilter: "sen" matches two of the three
                // last names, and AfterFiltersChanged has fired.
                name.FilterControl.Text = "sen";
                Assert.Equal(2, grid.EmbeddedDataGridView.Rows.Count);
                Assert.True(changes > 0);

                // A filter text with an apostrophe still filters normally and leaves one row.
                name.FilterControl.Text = "o'h";
                Assert.Equal(1, grid.EmbeddedDataGridView.Rows.Count);

                // The name filter is cleared, so only the date filter below narrows the rows.
                name.FilterControl.Text = "";
                DateGridFilter date = (DateGridFilter)grid.GetGridFilters().GetByDataPropertyName("birthDate");
                // With the between operator on, "from..to" is read as a range and the text is kept
                // as typed.
                date.ShowInBetweenOperator = true;
                date.FilterControl.Text = "1960-01-01..1985-12-31";
                Assert.Equal("1960-01-01..1985-12-31", date.FilterControl.Text);
                // Only the 1980 birth date lies in 1960..1985.
                Assert.Equal(1, grid.EmbeddedDataGridView.Rows.Count);
                Assert.Equal("Jensen", grid.EmbeddedDataGridView.Rows[0].Cells["lastName"].Value);
            }
        }

        [Fact]
        public void DbTrackbarStepsWithinItsLimits()
        {
            // as Aut_MinLevel in UsbSetup200PTA
            dBlevelTrackbar level = new dBlevelTrackbar { DivideShownResult = 1, DivideValue = 1, MaxVal = 30, MinVal = -10, StepSize = 5, ValueString = " dB" };
            int changed = 0;
            level.ValueChanged += (s, e) => changed++;
            // Worked steps: 0 plus one step of 5 gives 5; 12 comes back as 10 on the 5-grid; 10
            // plus ten steps would be 60 but clamps to MaxVal 30; -40 clamps to MinVal -10.
            level.Value = 0;
            level.Step(1);
            Assert.Equal(5, level.Value);
            level.Value = 12;
            Assert.Equal(10, level.Value);
            level.Step(10);
            Assert.Equal(30, level.Value);
            level.Value = -40;
            Assert.Equal(-10, level.Value);
            // Five assignments raise four ValueChanged events.
            Assert.Equal(4, changed);

            // as CH1_fixedToneLength: milliseconds shown and read as seconds
            dBlevelTrackbar tone = new dBlevelTrackbar { DivideShownResult = 1000, DivideValue = 1000, MaxVal = 2500, MinVal = 300, StepSize = 100 };
            // 0.75 times DivideValue 1000 is 750, which comes back as 800 on the 100 step, inside
            // 300..2500; read back, 800 / 1000 gives 0.8.
            tone.ValueDecimal = 0.75;
            Assert.Equal(800, tone.Value);
            Assert.Equal(0.8, tone.ValueDecimal, 3);
        }
    }
}
