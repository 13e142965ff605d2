/*
 * Static one-line wrappers for Form1, each casting an argument typed as object to a concrete type
 * and then reading, setting or calling one member. The groups cover reading a Stimulsoft report
 * dictionary into Form1's own RaportDataSource and RaportVariables objects, common dialogs and
 * colours, text-file I/O, and WinForms setters for tabs, split containers, table layouts, combo
 * boxes and data grids. The data-source readers chain: GetDataSources, then GetCollectionCount for
 * the bound, then GetDataSourceAt per index, then name and SQL getters whose results feed the
 * Raport setters and SerializeToJson. Because parameters are object, a mismatched argument fails
 * only at run time with InvalidCastException, and a null target fails when its member is reached.
 * Begin/Suspend helpers leave state open until the matching end call is made on the same object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every helper carries NoInlining, so each remains a distinct method at run time rather
        /// than being folded into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExpressionValue(object o)
        {
            // Returns the StiExpression's Value as object; callers must cast it back. Any argument
            // that is not an StiExpression throws InvalidCastException before the value is read.
            return ((Stimulsoft.Report.Components.StiExpression)o).Value;
        }
        
        /// <summary>
        /// Copies a value into Form1.RaportVariables.Value. The (string) cast accepts null and
        /// stores null, but a non-string such as a boxed int throws InvalidCastException instead of
        /// being converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVariableValue(object o, object p)
        {
            ((Form1.RaportVariables)o).Value = (string)p;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object o)
        {
            // Works for any CollectionBase subclass, so it can bound the index passed to
            // GetDataSourceAt: for a count of 3, valid indexes are 0, 1 and 2. A collection that
            // does not derive from CollectionBase throws InvalidCastException.
            return ((System.Collections.CollectionBase)o).Count;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSources(object o)
        {
            // Gives the report dictionary's DataSources collection as object. It is the input
            // GetDataSourceAt expects.
            return ((Stimulsoft.Report.Dictionary.StiDictionary)o).DataSources;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSourceAt(object o, int p)
        {
            // Indexes the StiDataSourcesCollection with p. Iterate p from zero up to the count
            // minus one; values outside that range go to the collection's indexer unchecked here.
            return ((Stimulsoft.Report.Dictionary.StiDataSourcesCollection)o)[p];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSourceName(object o)
        {
            // Reads the name from any StiDataSource, so it works for every entry returned by
            // GetDataSourceAt.
            return ((Stimulsoft.Report.Dictionary.StiDataSource)o).Name;
        }
        
        /// <summary>
        /// Writes the name into Form1's own RaportDataSource. This is the step that moves a name
        /// read by GetDataSourceName onto the object later serialised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataSourceName(object o, object p)
        {
            ((Form1.RaportDataSource)o).Name = (string)p;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSqlCommand(object o)
        {
            // Narrows to StiSqlSource, not just StiDataSource. An entry from GetDataSourceAt that
            // is another kind of data source throws InvalidCastException here, so non-SQL sources
            // must be filtered out or caught first.
            return ((Stimulsoft.Report.Dictionary.StiSqlSource)o).SqlCommand;
        }
        
        /// <summary>
        /// Stores SQL text on a RaportDataSource. The string cast means a null command is stored as
        /// null rather than as an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataSourceSql(object o, object p)
        {
            ((Form1.RaportDataSource)o).SQL = (string)p;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SerializeToJson(object o)
        {
            // Uses Newtonsoft.Json with default settings, so the result is compact JSON with
            // public properties as members, for example a RaportDataSource becomes an object
            // holding Name and SQL among its properties.
            return Newtonsoft.Json.JsonConvert.SerializeObject(o);
        }
        
        /// <summary>
        /// Shows any CommonDialog modally and returns the user's choice. Callers such as colour or
        /// file dialogs should read Color or FileName only after DialogResult.OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object o)
        {
            return ((System.Windows.Forms.CommonDialog)o).ShowDialog();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetDialogColor(object o)
        {
            // Reads the colour chosen in a ColorDialog. After a cancelled dialog it still returns
            // whatever Color held, so check ShowCommonDialog's result first.
            return ((System.Windows.Forms.ColorDialog)o).Color;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ColorToHtml(Color o)
        {
            // ColorTranslator.ToHtml drops alpha and returns a name for named or system colours,
            // otherwise a hex string, for example Color.Red gives "Red" while Color.FromArgb(255,
            // 0, 0) gives "#FF0000".
            return System.Drawing.ColorTranslator.ToHtml(o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ColorsEqual(Color o, Color p)
        {
            // Color equality compares the ARGB value and whether the colour is named, so Color.Red
            // and Color.FromArgb(255, 0, 0) are unequal even though both are pure red. Compare
            // ToArgb() values when only the channels matter.
            return o == p;
        }
        
        /// <summary>
        /// Stops the ListBox from redrawing while items change. Each call must be balanced by
        /// EndListUpdate on the same list, or the list stays frozen on screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginListUpdate(object o)
        {
            ((System.Windows.Forms.ListBox)o).BeginUpdate();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object o)
        {
            // Treats both null and "" as empty. A non-string argument throws InvalidCastException
            // rather than returning false.
            return string.IsNullOrEmpty((string)o);
        }
        
        /// <summary>
        /// Closes a BeginListUpdate on the same ListBox so the accumulated item changes are
        /// repainted at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndListUpdate(object o)
        {
            ((System.Windows.Forms.ListBox)o).EndUpdate();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RestartApplication()
        {
            // Application.Restart shuts the running application down and launches a new instance,
            // so code after this call should not expect the current forms to keep running.
            System.Windows.Forms.Application.Restart();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Returns the platform line separator, "\r\n" on Windows, boxed as object.
            return System.Environment.NewLine;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject()
        {
            // Returns whatever the generated Resources accessor produces, boxed as object. Note
            // that the accessor is invoked as a method, not read as a property.
            return VelnoVik.Properties.Resources.HTBKLON2LA();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            // DateTime.Now is local time with Kind Local, so values differ from UTC by the
            // machine's offset.
            return System.DateTime.Now;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object o)
        {
            return System.Convert.ToDouble((string)o);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double o, int p)
        {
            // Math.Round with a digit count uses round-half-to-even, so Round(2.5, 0) gives 2 and
            // Round(3.5, 0) gives 4. The digit count must be 0 to 15 or
            // ArgumentOutOfRangeException is thrown.
            return System.Math.Round(o, p);
        }
        
        /// <summary>
        /// Sets the caption of any ToolStripItem, such as a menu item or status label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object o, object p)
        {
            ((System.Windows.Forms.ToolStripItem)o).Text = (string)p;
        }
        
        /// <summary>
        /// Casts to frmUnAutUsers and calls its KullaniciYukle method before the form is shown with
        /// ShowFormDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadUsers(object o)
        {
            ((frmUnAutUsers)o).KullaniciYukle();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object o)
        {
            // Shows any Form modally and blocks until it closes, returning the DialogResult it
            // closed with.
            return ((Form)o).ShowDialog();
        }
        
        /// <summary>
        /// Writes the user id onto a Form1.UnAutUser; only a string or null is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUnAutUserId(object o, object p)
        {
            ((Form1.UnAutUser)o).UserId = (string)p;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object o)
        {
            // Counts strictly a List<string>. A list of any other element type throws
            // InvalidCastException even though it has a Count.
            return ((System.Collections.Generic.List<string>)o).Count;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteTextFile(object o, object p)
        {
            // File.WriteAllText creates or overwrites the file with UTF-8 text and no byte-order
            // mark. Missing folders or locked files throw.
            File.WriteAllText((string)o, (string)p);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileName(object o)
        {
            // Returns the path chosen in an open or save dialog; it is empty when nothing was
            // chosen.
            return ((System.Windows.Forms.FileDialog)o).FileName;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadTextFile(object o)
        {
            // Reads the whole file as one string, detecting the encoding from a byte-order mark
            // when present. A missing path throws FileNotFoundException.
            return File.ReadAllText((string)o);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object o)
        {
            // Returns only the exception's Message, without inner exceptions or the stack trace.
            return ((System.Exception)o).Message;
        }
        
        /// <summary>
        /// Shows or hides any control; hiding a container also hides its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object o, bool p)
        {
            ((System.Windows.Forms.Control)o).Visible = p;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlValue(object o, object p, object v)
        {
            // Forwards both string arguments in order to GlbLibSrv.XmlDegerAl and returns its
            // result unchanged.
            return ((GlbLibSrv)o).XmlDegerAl((string)p, (string)v);
        }

        /// <summary>
        /// Re-parents a control. Setting a new Parent removes it from its previous container's
        /// Controls collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlParent(object o, object p)
        {
            ((Control)o).Parent = (Control)p;
        }

        /// <summary>
        /// Calls Form1's Dispose(bool) directly, which is reachable because this helper sits inside
        /// Form1. Passing true also releases managed resources such as child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object o, bool p)
        {
            ((Form1)o).Dispose(p);
        }

        /// <summary>
        /// Suspends layout until ResumeLayout is called on the same control; property changes in
        /// between do not trigger relayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object o)
        {
            ((Control)o).SuspendLayout();
        }

        /// <summary>
        /// Starts an ISupportInitialize batch; the component expects EndInit once the batch of
        /// property settings is finished.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object o)
        {
            ((System.ComponentModel.ISupportInitialize)o).BeginInit();
        }

        /// <summary>
        /// Returns the first (left or top) panel of a SplitContainer, so controls can be added to
        /// it through AddControlToCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel1(object o)
        {
            return ((SplitContainer)o).Panel1;
        }

        /// <summary>
        /// Returns the second (right or bottom) panel of the SplitContainer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel2(object o)
        {
            return ((SplitContainer)o).Panel2;
        }

        /// <summary>
        /// Same call as SuspendControlLayout, used for panels obtained from a SplitContainer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object o)
        {
            ((Control)o).SuspendLayout();
        }

        /// <summary>
        /// Places a TabControl's tabs on the chosen side. Left or Right alignment forces the tabs
        /// into multiline mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabAlignment(object o, System.Windows.Forms.TabAlignment p)
        {
            ((System.Windows.Forms.TabControl)o).Alignment = p;
        }

        /// <summary>
        /// Adds a control to a ControlCollection, for example a panel's Controls, making that panel
        /// its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object o, object p)
        {
            ((Control.ControlCollection)o).Add((Control)p);
        }

        /// <summary>
        /// Docking fills or attaches the control to its parent's edge. Docked controls are laid out
        /// in reverse order of their z-order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object o, DockStyle p)
        {
            ((Control)o).Dock = p;
        }

        /// <summary>
        /// With an owner-draw mode the tab headers are painted by a DrawItem handler instead of the
        /// system.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabDrawMode(object o, TabDrawMode p)
        {
            ((System.Windows.Forms.TabControl)o).DrawMode = p;
        }

        /// <summary>
        /// Sets the header alignment on a TabControlExtender; any other type throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabHeaderAlignment(object o, System.Drawing.ContentAlignment p)
        {
            ((TabControlExtender)o).HeaderAlignment = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int o, int p, int v)
        {
            // Builds an opaque colour from red, green and blue; each must lie in 0 to 255 or
            // ArgumentException is thrown. For example (30, 144, 255) has the same channels as
            // DodgerBlue but does not compare equal to it.
            return Color.FromArgb(o, p, v);
        }

        /// <summary>
        /// The header back, font, fore and selected colours below all require a TabControlExtender.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabHeaderBackColor(object o, Color p)
        {
            ((TabControlExtender)o).HeaderBackColor = p;
        }

        /// <summary>
        /// Accepts only a Font or null for the header font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabHeaderFont(object o, object p)
        {
            ((TabControlExtender)o).HeaderFont = (System.Drawing.Font)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            // Returns the named colour White, which ColorTranslator.ToHtml renders as "White", not
            // as a hex code.
            return Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabHeaderForeColor(object o, Color p)
        {
            ((TabControlExtender)o).HeaderForeColor = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabHeaderSelectedBackColor(object o, Color p)
        {
            ((TabControlExtender)o).HeaderSelectedBackColor = p;
        }

        /// <summary>
        /// Location is relative to the control's parent, in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object o, Point p)
        {
            ((Control)o).Location = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object o, Padding p)
        {
            ((Control)o).Margin = p;
        }

        /// <summary>
        /// Lets the TabControl wrap tabs onto several rows instead of scrolling them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabMultiline(object o, bool p)
        {
            ((System.Windows.Forms.TabControl)o).Multiline = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object o, object p)
        {
            ((Control)o).Name = (string)p;
        }

        /// <summary>
        /// Size is ignored in the dimension controlled by Dock when the control is docked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object o, System.Drawing.Size p)
        {
            ((Control)o).Size = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object o, int p)
        {
            ((Control)o).TabIndex = p;
        }

        /// <summary>
        /// Subscribes a handler to SelectedIndexChanged. Calling this twice with the same handler
        /// makes it run twice per change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTabSelectedIndexChangedHandler(object o, object p)
        {
            ((System.Windows.Forms.TabControl)o).SelectedIndexChanged += (System.EventHandler)p;
        }

        /// <summary>
        /// TabPage location is normally managed by its TabControl, so this value is mostly
        /// overridden once the page is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object o, Point p)
        {
            ((System.Windows.Forms.TabPage)o).Location = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object o, Padding p)
        {
            ((Control)o).Padding = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object o, int p)
        {
            ((System.Windows.Forms.TabPage)o).TabIndex = p;
        }

        /// <summary>
        /// When true, the tab page paints its background using the visual style instead of
        /// BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyleBack(object o, bool p)
        {
            ((System.Windows.Forms.TabPage)o).UseVisualStyleBackColor = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object o, DockStyle p)
        {
            ((SplitContainer)o).Dock = p;
        }

        /// <summary>
        /// The SplitterDistance value must fit the container's current size and panel minimum
        /// sizes; an out-of-range value throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object o, int p)
        {
            ((SplitContainer)o).SplitterDistance = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableCellBorderStyle(object o, TableLayoutPanelCellBorderStyle p)
        {
            ((TableLayoutPanel)o).CellBorderStyle = p;
        }

        /// <summary>
        /// Column count sets how many columns the table uses; ColumnStyles are added separately
        /// through AddTableColumnStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableColumnCount(object o, int p)
        {
            ((TableLayoutPanel)o).ColumnCount = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumnStyles(object o)
        {
            return ((System.Windows.Forms.TableLayoutPanel)o).ColumnStyles;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddTableColumnStyle(object o, object p)
        {
            // Appends a ColumnStyle and returns its index. Styles apply to columns in the order
            // they are added, so the first added style governs column 0.
            return ((System.Windows.Forms.TableLayoutColumnStyleCollection)o).Add((System.Windows.Forms.ColumnStyle)p);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableControls(object o)
        {
            return ((System.Windows.Forms.TableLayoutPanel)o).Controls;
        }

        /// <summary>
        /// Places a control at column v and row w, both zero-based. For example (ctrl, 1, 0) puts
        /// it in the second column of the first row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableControl(object o, object p, int v, int w)
        {
            ((System.Windows.Forms.TableLayoutControlCollection)o).Add((Control)p, v, w);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableRowCount(object o, int p)
        {
            ((TableLayoutPanel)o).RowCount = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowStyles(object o)
        {
            return ((System.Windows.Forms.TableLayoutPanel)o).RowStyles;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddTableRowStyle(object o, object p)
        {
            // Appends a RowStyle and returns its index; rows take styles in the order added, as
            // with columns.
            return ((System.Windows.Forms.TableLayoutRowStyleCollection)o).Add((System.Windows.Forms.RowStyle)p);
        }

        /// <summary>
        /// DropDownList makes the combo box choose-only, so users cannot type free text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownStyle(object o, ComboBoxStyle p)
        {
            ((ComboBox)o).DropDownStyle = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object o, bool p)
        {
            ((System.Windows.Forms.ListControl)o).FormattingEnabled = p;
        }

        /// <summary>
        /// Array covariance lets a string[] pass the object[] cast; each element becomes a combo
        /// item in order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object o, object p)
        {
            ((ComboBox.ObjectCollection)o).AddRange((object[])p);
        }

        /// <summary>
        /// Subscribes to the combo's SelectedIndexChanged; repeated calls with the same handler add
        /// repeated subscriptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChangedHandler(object o, object p)
        {
            ((ComboBox)o).SelectedIndexChanged += (EventHandler)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object o, object p)
        {
            ((Control)o).Font = (Font)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object o, System.Drawing.ContentAlignment p)
        {
            ((Label)o).TextAlign = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBack(object o, bool p)
        {
            ((ButtonBase)o).UseVisualStyleBackColor = p;
        }

        /// <summary>
        /// Subscribes a Click handler on any control. Each call adds one more subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object o, object p)
        {
            ((Control)o).Click += (EventHandler)p;
        }

        /// <summary>
        /// GrowStyle decides whether the table adds rows, adds columns or throws when a control
        /// does not fit its cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableGrowStyle(object o, TableLayoutPanelGrowStyle p)
        {
            ((TableLayoutPanel)o).GrowStyle = p;
        }

        /// <summary>
        /// Turning this off removes the grid's blank new-row placeholder at the bottom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowAddRows(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).AllowUserToAddRows = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowDeleteRows(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).AllowUserToDeleteRows = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetLightBlueColor()
        {
            return Color.LightBlue;
        }

        /// <summary>
        /// Sets the back colour on a DataGridViewCellStyle, which SetGridAlternatingCellStyle then
        /// applies to every other row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object o, Color p)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)o).BackColor = p;
        }

        /// <summary>
        /// The style applies to odd-indexed rows (1, 3, 5 and so on); even rows keep the default
        /// style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAlternatingCellStyle(object o, object p)
        {
            ((System.Windows.Forms.DataGridView)o).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridHeaderSizeMode(object o, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode p)
        {
            ((System.Windows.Forms.DataGridView)o).ColumnHeadersHeightSizeMode = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object o)
        {
            // Returns the grid's column collection, which AddGridColumns takes.
            return ((System.Windows.Forms.DataGridView)o).Columns;
        }

        /// <summary>
        /// Adds the columns in array order; a column already belonging to another grid cannot be
        /// added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object o, object p)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)o).AddRange((System.Windows.Forms.DataGridViewColumn[])p);
        }

        /// <summary>
        /// Makes a control span v columns from its own cell, so a control at column 0 with span 2
        /// covers columns 0 and 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableColumnSpan(object o, object p, int v)
        {
            ((System.Windows.Forms.TableLayoutPanel)o).SetColumnSpan((System.Windows.Forms.Control)p, v);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).MultiSelect = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).ReadOnly = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).RowHeadersVisible = p;
        }

        /// <summary>
        /// FullRowSelect together with MultiSelect off restricts selection to one whole row at a
        /// time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object o, System.Windows.Forms.DataGridViewSelectionMode p)
        {
            ((System.Windows.Forms.DataGridView)o).SelectionMode = p;
        }

        /// <summary>
        /// Subscribes to CellClick, which also fires for header clicks, where RowIndex is -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellClickHandler(object o, object p)
        {
            ((System.Windows.Forms.DataGridView)o).CellClick += (System.Windows.Forms.DataGridViewCellEventHandler)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object o, System.Windows.Forms.DataGridViewAutoSizeColumnMode p)
        {
            ((System.Windows.Forms.DataGridViewColumn)o).AutoSizeMode = p;
        }

        /// <summary>
        /// DataPropertyName binds the column to the property or field of that name when the grid
        /// has a DataSource.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object o, object p)
        {
            ((System.Windows.Forms.DataGridViewColumn)o).DataPropertyName = (string)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object o, object p)
        {
            ((System.Windows.Forms.DataGridViewColumn)o).HeaderText = (string)p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object o, object p)
        {
            ((System.Windows.Forms.DataGridViewColumn)o).Name = (string)p;
        }

        /// <summary>
        /// ReadOnly on a band applies to every cell in that column or row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object o, bool p)
        {
            ((System.Windows.Forms.DataGridViewBand)o).ReadOnly = p;
        }

        /// <summary>
        /// NotSortable stops clicking the column header from sorting the grid by this column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextColumnSortMode(object o, System.Windows.Forms.DataGridViewColumnSortMode p)
        {
            ((System.Windows.Forms.DataGridViewTextBoxColumn)o).SortMode = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object o, System.Windows.Forms.FlatStyle p)
        {
            ((System.Windows.Forms.ButtonBase)o).FlatStyle = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object o, System.Drawing.Color p)
        {
            ((System.Windows.Forms.Control)o).ForeColor = p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetDodgerBlueColor()
        {
            return System.Drawing.Color.DodgerBlue;
        }

        /// <summary>
        /// ItemHeight has a visible effect only in owner-draw modes or for the drop-down list's
        /// items, depending on the ComboBox's DrawMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboItemHeight(object o, int p)
        {
            ((System.Windows.Forms.ComboBox)o).ItemHeight = p;
        }


    }
}
