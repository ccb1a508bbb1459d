/*
 * Hosts the ElvoLio chart renderer in a WinForms user control. Each draw builds a new ElvoLio from
 * the control's settings and data, paints it, shows its image as the background of a docked
 * picture box and then disposes the renderer. The public DrawChart overloads replace or fill
 * SeriesListDictionary and all end in the parameterless DrawChart, which also lays transparent
 * hover labels over the image when IsShowTooltip is set. A right-click menu, attached when the
 * control loads, changes the chart type, design type, legend, axis orientation and value labels by
 * editing the shared settings and series objects, then redraws. Real-time overloads keep a
 * fixed-length sliding window of recent values per series list and rebuild one series from it
 * before each redraw, while the designer draws a random two-series column chart as a sample.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;


#endregion

namespace Hippo.ChartControl
{
    #region Hippo
    /// <summary>
    /// Makes ChartSizeChanged the default event for the designer and attaches HippoDesignerVerb as
    /// the design-time designer; the class implements IChart through the properties at the end of
    /// the file.
    /// </summary>
    [DefaultEvent("ChartSizeChanged")]
    [ToolboxItem(true)]
    [ToolboxBitmap(@"C:\Program Files\ElvoLio\image\hElvoLio.bmp")]
    [Designer(typeof(HippoDesignerVerb))]
    public class hElvoLio : UserControl, IChart
    {
        #region Designer

        /// <summary>
        /// Fills the whole control: the chart appears as its stretched BackgroundImage, and the
        /// tooltip labels that SetTooltips creates are added as its child controls.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Used only by the image-save menu item, which fills in the suggested name, filter and
        /// title before showing it.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Created inside components, so Dispose releases it with the container; AddContextMenu
        /// attaches it to pictureBox1, so when IsUseContextMenu is off at load the picture box has
        /// no menu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chartsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem barToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem circularToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem starToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pylamidToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kagiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scatterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doughnutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem coneToolStripMenuItem;
        /// <summary>
        /// The six design-type items below act as one radio group: each click handler checks its
        /// own item and clears the other five.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem designTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desinableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem classicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem effectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem is3dToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isfigureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expentionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewMessgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orientaionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transparancyToolStripMenuItem;
        /// <summary>
        /// Starts hidden; ViewMessagePanel centres it and fills lamessage, and a click on lamessage
        /// hides it again.
        /// </summary>
        private System.Windows.Forms.Panel panMessage;
        private System.Windows.Forms.Label lamessage;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem percentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valuepercentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem figureLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;

        /// <summary>
        /// components owns contextMenuStrip1, so disposing the container releases the menu;
        /// base.Dispose then takes care of the child controls such as pictureBox1 and panMessage.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the picture box, the menu tree and the message panel. The top-level order of
        /// contextMenuStrip1.Items matters because RemoveContextMenuItem hides items by position,
        /// and that count includes the two separators and the hidden items. panMessage is added to
        /// Controls before pictureBox1, which puts it above the picture box in the z-order so it
        /// can cover the chart.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hElvoLio));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.starToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pylamidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kagiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scatterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doughnutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.desinableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.classicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.percentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valuepercentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orientaionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.effectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.is3dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isfigureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.figureLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leftToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transparancyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expentionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMessgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panMessage = new System.Windows.Forms.Panel();
            this.lamessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 270);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageToolStripMenuItem,
            this.chartsToolStripMenuItem,
            this.designTypeToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.orientaionToolStripMenuItem,
            this.effectToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.toolStripMenuItem1,
            this.refreshToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.viewMessgToolStripMenuItem,
            this.toolStripMenuItem2,
            this.resetToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 280);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("imageToolStripMenuItem.Image")));
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.imageToolStripMenuItem.Tag = "0";
            this.imageToolStripMenuItem.Text = "이미지 저장";
            this.imageToolStripMenuItem.Click += new System.EventHandler(this.imageToolStripMenuItem_Click);
            // 
            // chartsToolStripMenuItem
            // 
            this.chartsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lineToolStripMenuItem,
            this.splineToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.barToolStripMenuItem,
            this.circularToolStripMenuItem,
            this.pieToolStripMenuItem,
            this.starToolStripMenuItem,
            this.pylamidToolStripMenuItem,
            this.kagiToolStripMenuItem,
            this.scatterToolStripMenuItem,
            this.doughnutToolStripMenuItem,
            this.ganttToolStripMenuItem,
            this.coneToolStripMenuItem});
            this.chartsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("chartsToolStripMenuItem.Image")));
            this.chartsToolStripMenuItem.Name = "chartsToolStripMenuItem";
            this.chartsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.chartsToolStripMenuItem.Tag = "1";
            this.chartsToolStripMenuItem.Text = "차트 종류";
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.lineToolStripMenuItem.Text = "라인";
            this.lineToolStripMenuItem.Click += new System.EventHandler(this.lineToolStripMenuItem_Click);
            // 
            // splineToolStripMenuItem
            // 
            this.splineToolStripMenuItem.Name = "splineToolStripMenuItem";
            this.splineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.splineToolStripMenuItem.Text = "스플라인";
            this.splineToolStripMenuItem.Click += new System.EventHandler(this.splineToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.columnToolStripMenuItem.Text = "컬럼";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // barToolStripMenuItem
            // 
            this.barToolStripMenuItem.Name = "barToolStripMenuItem";
            this.barToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.barToolStripMenuItem.Text = "바(Bar)";
            this.barToolStripMenuItem.Click += new System.EventHandler(this.barToolStripMenuItem_Click);
            // 
            // circularToolStripMenuItem
            // 
            this.circularToolStripMenuItem.Name = "circularToolStripMenuItem";
            this.circularToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.circularToolStripMenuItem.Text = "원기둥";
            this.circularToolStripMenuItem.Click += new System.EventHandler(this.circularToolStripMenuItem_Click);
            // 
            // pieToolStripMenuItem
            // 
            this.pieToolStripMenuItem.Name = "pieToolStripMenuItem";
            this.pieToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.pieToolStripMenuItem.Text = "파이";
            this.pieToolStripMenuItem.Click += new System.EventHandler(this.pieToolStripMenuItem_Click);
            // 
            // starToolStripMenuItem
            // 
            this.starToolStripMenuItem.Name = "starToolStripMenuItem";
            this.starToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.starToolStripMenuItem.Text = "방사형";
            this.starToolStripMenuItem.Visible = false;
            // 
            // pylamidToolStripMenuItem
            // 
            this.pylamidToolStripMenuItem.Name = "pylamidToolStripMenuItem";
            this.pylamidToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.pylamidToolStripMenuItem.Text = "피라미드";
            this.pylamidToolStripMenuItem.Click += new System.EventHandler(this.pylamidToolStripMenuItem_Click);
            // 
            // kagiToolStripMenuItem
            // 
            this.kagiToolStripMenuItem.Name = "kagiToolStripMenuItem";
            this.kagiToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.kagiToolStripMenuItem.Text = "Kagi";
            this.kagiToolStripMenuItem.Click += new System.EventHandler(this.kagiToolStripMenuItem_Click);
            // 
            // scatterToolStripMenuItem
            // 
            this.scatterToolStripMenuItem.Name = "scatterToolStripMenuItem";
            this.scatterToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.scatterToolStripMenuItem.Text = "Scatter";
            this.scatterToolStripMenuItem.Click += new System.EventHandler(this.scatterToolStripMenuItem_Click);
            // 
            // doughnutToolStripMenuItem
            // 
            this.doughnutToolStripMenuItem.Name = "doughnutToolStripMenuItem";
            this.doughnutToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.doughnutToolStripMenuItem.Text = "도우넛";
            this.doughnutToolStripMenuItem.Visible = false;
            // 
            // ganttToolStripMenuItem
            // 
            this.ganttToolStripMenuItem.Name = "ganttToolStripMenuItem";
            this.ganttToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ganttToolStripMenuItem.Text = "Gantt";
            this.ganttToolStripMenuItem.Visible = false;
            // 
            // coneToolStripMenuItem
            // 
            this.coneToolStripMenuItem.Name = "coneToolStripMenuItem";
            this.coneToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.coneToolStripMenuItem.Text = "Cone";
            this.coneToolStripMenuItem.Click += new System.EventHandler(this.coneToolStripMenuItem_Click);
            // 
            // designTypeToolStripMenuItem
            // 
            this.designTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.desinableToolStripMenuItem,
            this.defaultToolStripMenuItem,
            this.classicToolStripMenuItem,
            this.flatToolStripMenuItem,
            this.noneToolStripMenuItem,
            this.simpleToolStripMenuItem});
            this.designTypeToolStripMenuItem.Name = "designTypeToolStripMenuItem";
            this.designTypeToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.designTypeToolStripMenuItem.Tag = "2";
            this.designTypeToolStripMenuItem.Text = "디자인타입";
            // 
            // desinableToolStripMenuItem
            // 
            this.desinableToolStripMenuItem.Name = "desinableToolStripMenuItem";
            this.desinableToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.desinableToolStripMenuItem.Text = "Desinable";
            this.desinableToolStripMenuItem.Click += new System.EventHandler(this.desinableToolStripMenuItem_Click);
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // classicToolStripMenuItem
            // 
            this.classicToolStripMenuItem.Name = "classicToolStripMenuItem";
            this.classicToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.classicToolStripMenuItem.Text = "Classic";
            this.classicToolStripMenuItem.Click += new System.EventHandler(this.classicToolStripMenuItem_Click);
            // 
            // flatToolStripMenuItem
            // 
            this.flatToolStripMenuItem.Name = "flatToolStripMenuItem";
            this.flatToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.flatToolStripMenuItem.Text = "Flat";
            this.flatToolStripMenuItem.Click += new System.EventHandler(this.flatToolStripMenuItem_Click);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // simpleToolStripMenuItem
            // 
            this.simpleToolStripMenuItem.Name = "simpleToolStripMenuItem";
            this.simpleToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.simpleToolStripMenuItem.Text = "Simple";
            this.simpleToolStripMenuItem.Click += new System.EventHandler(this.simpleToolStripMenuItem_Click);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendViewToolStripMenuItem,
            this.legendLocationToolStripMenuItem,
            this.legendTypeToolStripMenuItem});
            this.legendToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("legendToolStripMenuItem.Image")));
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.legendToolStripMenuItem.Tag = "3";
            this.legendToolStripMenuItem.Text = "범례 표시";
            // 
            // legendViewToolStripMenuItem
            // 
            this.legendViewToolStripMenuItem.Name = "legendViewToolStripMenuItem";
            this.legendViewToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.legendViewToolStripMenuItem.Text = "범례 표시";
            this.legendViewToolStripMenuItem.Click += new System.EventHandler(this.legendViewToolStripMenuItem_Click);
            // 
            // legendLocationToolStripMenuItem
            // 
            this.legendLocationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem1,
            this.leftToolStripMenuItem,
            this.topToolStripMenuItem,
            this.bottomToolStripMenuItem});
            this.legendLocationToolStripMenuItem.Name = "legendLocationToolStripMenuItem";
            this.legendLocationToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.legendLocationToolStripMenuItem.Text = "범례 위치";
            // 
            // defaultToolStripMenuItem1
            // 
            this.defaultToolStripMenuItem1.Name = "defaultToolStripMenuItem1";
            this.defaultToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.defaultToolStripMenuItem1.Text = "Default";
            this.defaultToolStripMenuItem1.Click += new System.EventHandler(this.defaultToolStripMenuItem1_Click);
            // 
            // leftToolStripMenuItem
            // 
            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.leftToolStripMenuItem.Text = "Left";
            this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);
            // 
            // topToolStripMenuItem
            // 
            this.topToolStripMenuItem.Name = "topToolStripMenuItem";
            this.topToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.topToolStripMenuItem.Text = "Top";
            this.topToolStripMenuItem.Click += new System.EventHandler(this.topToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem
            // 
            this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            this.bottomToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.bottomToolStripMenuItem.Text = "Bottom";
            this.bottomToolStripMenuItem.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
            // 
            // legendTypeToolStripMenuItem
            // 
            this.legendTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valueToolStripMenuItem,
            this.percentToolStripMenuItem,
            this.valuepercentToolStripMenuItem});
            this.legendTypeToolStripMenuItem.Name = "legendTypeToolStripMenuItem";
            this.legendTypeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.legendTypeToolStripMenuItem.Text = "범례 형태";
            // 
            // valueToolStripMenuItem
            // 
            this.valueToolStripMenuItem.Name = "valueToolStripMenuItem";
            this.valueToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.valueToolStripMenuItem.Text = "Value";
            this.valueToolStripMenuItem.Click += new System.EventHandler(this.valueToolStripMenuItem_Click);
            // 
            // percentToolStripMenuItem
            // 
            this.percentToolStripMenuItem.Name = "percentToolStripMenuItem";
            this.percentToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.percentToolStripMenuItem.Text = "Percent";
            this.percentToolStripMenuItem.Click += new System.EventHandler(this.percentToolStripMenuItem_Click);
            // 
            // valuepercentToolStripMenuItem
            // 
            this.valuepercentToolStripMenuItem.Name = "valuepercentToolStripMenuItem";
            this.valuepercentToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.valuepercentToolStripMenuItem.Text = "Value_Percent";
            this.valuepercentToolStripMenuItem.Click += new System.EventHandler(this.valuepercentToolStripMenuItem_Click);
            // 
            // orientaionToolStripMenuItem
            // 
            this.orientaionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bottomLeftToolStripMenuItem,
            this.bottomRightToolStripMenuItem,
            this.topLeftToolStripMenuItem,
            this.topRightToolStripMenuItem});
            this.orientaionToolStripMenuItem.Name = "orientaionToolStripMenuItem";
            this.orientaionToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.orientaionToolStripMenuItem.Text = "축 방향";
            this.orientaionToolStripMenuItem.Visible = false;
            // 
            // bottomLeftToolStripMenuItem
            // 
            this.bottomLeftToolStripMenuItem.Name = "bottomLeftToolStripMenuItem";
            this.bottomLeftToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.bottomLeftToolStripMenuItem.Text = "BottomLeft";
            this.bottomLeftToolStripMenuItem.Click += new System.EventHandler(this.bottomLeftToolStripMenuItem_Click);
            // 
            // bottomRightToolStripMenuItem
            // 
            this.bottomRightToolStripMenuItem.Name = "bottomRightToolStripMenuItem";
            this.bottomRightToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.bottomRightToolStripMenuItem.Text = "BottomRight";
            this.bottomRightToolStripMenuItem.Click += new System.EventHandler(this.bottomRightToolStripMenuItem_Click);
            // 
            // topLeftToolStripMenuItem
            // 
            this.topLeftToolStripMenuItem.Name = "topLeftToolStripMenuItem";
            this.topLeftToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.topLeftToolStripMenuItem.Text = "TopLeft";
            this.topLeftToolStripMenuItem.Click += new System.EventHandler(this.topLeftToolStripMenuItem_Click);
            // 
            // topRightToolStripMenuItem
            // 
            this.topRightToolStripMenuItem.Name = "topRightToolStripMenuItem";
            this.topRightToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.topRightToolStripMenuItem.Text = "TopRight";
            this.topRightToolStripMenuItem.Click += new System.EventHandler(this.topRightToolStripMenuItem_Click);
            // 
            // effectToolStripMenuItem
            // 
            this.effectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.is3dToolStripMenuItem,
            this.isfigureToolStripMenuItem,
            this.figureLocationToolStripMenuItem,
            this.transparancyToolStripMenuItem});
            this.effectToolStripMenuItem.Name = "effectToolStripMenuItem";
            this.effectToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.effectToolStripMenuItem.Tag = "4";
            this.effectToolStripMenuItem.Text = "효과";
            // 
            // is3dToolStripMenuItem
            // 
            this.is3dToolStripMenuItem.Name = "is3dToolStripMenuItem";
            this.is3dToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.is3dToolStripMenuItem.Text = "3D입체";
            this.is3dToolStripMenuItem.Click += new System.EventHandler(this.is3dToolStripMenuItem_Click);
            // 
            // isfigureToolStripMenuItem
            // 
            this.isfigureToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("isfigureToolStripMenuItem.Image")));
            this.isfigureToolStripMenuItem.Name = "isfigureToolStripMenuItem";
            this.isfigureToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.isfigureToolStripMenuItem.Text = "데이터수치";
            this.isfigureToolStripMenuItem.Click += new System.EventHandler(this.isfigureToolStripMenuItem_Click);
            // 
            // figureLocationToolStripMenuItem
            // 
            this.figureLocationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem2,
            this.bottomToolStripMenuItem1,
            this.topToolStripMenuItem1,
            this.leftToolStripMenuItem1,
            this.rightToolStripMenuItem});
            this.figureLocationToolStripMenuItem.Name = "figureLocationToolStripMenuItem";
            this.figureLocationToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.figureLocationToolStripMenuItem.Text = "수치위치";
            // 
            // defaultToolStripMenuItem2
            // 
            this.defaultToolStripMenuItem2.Name = "defaultToolStripMenuItem2";
            this.defaultToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.defaultToolStripMenuItem2.Text = "기본위치";
            this.defaultToolStripMenuItem2.Click += new System.EventHandler(this.defaultToolStripMenuItem2_Click);
            // 
            // bottomToolStripMenuItem1
            // 
            this.bottomToolStripMenuItem1.Name = "bottomToolStripMenuItem1";
            this.bottomToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.bottomToolStripMenuItem1.Text = "아래";
            this.bottomToolStripMenuItem1.Click += new System.EventHandler(this.bottomToolStripMenuItem1_Click);
            // 
            // topToolStripMenuItem1
            // 
            this.topToolStripMenuItem1.Name = "topToolStripMenuItem1";
            this.topToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.topToolStripMenuItem1.Text = "위";
            this.topToolStripMenuItem1.Click += new System.EventHandler(this.topToolStripMenuItem1_Click);
            // 
            // leftToolStripMenuItem1
            // 
            this.leftToolStripMenuItem1.Name = "leftToolStripMenuItem1";
            this.leftToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.leftToolStripMenuItem1.Text = "왼쪽";
            this.leftToolStripMenuItem1.Click += new System.EventHandler(this.leftToolStripMenuItem1_Click);
            // 
            // rightToolStripMenuItem
            // 
            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.rightToolStripMenuItem.Text = "오른쪽";
            this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);
            // 
            // transparancyToolStripMenuItem
            // 
            this.transparancyToolStripMenuItem.Name = "transparancyToolStripMenuItem";
            this.transparancyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.transparancyToolStripMenuItem.Text = "transparancy";
            this.transparancyToolStripMenuItem.Visible = false;
            this.transparancyToolStripMenuItem.Click += new System.EventHandler(this.transparancyToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expentionToolStripMenuItem,
            this.printToolStripMenuItem});
            this.toolToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolToolStripMenuItem.Image")));
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.toolToolStripMenuItem.Tag = "5";
            this.toolToolStripMenuItem.Text = "도구";
            this.toolToolStripMenuItem.Visible = false;
            // 
            // expentionToolStripMenuItem
            // 
            this.expentionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("expentionToolStripMenuItem.Image")));
            this.expentionToolStripMenuItem.Name = "expentionToolStripMenuItem";
            this.expentionToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.expentionToolStripMenuItem.Text = "돋보기";
            this.expentionToolStripMenuItem.Click += new System.EventHandler(this.expentionToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.printToolStripMenuItem.Text = "인쇄";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(137, 6);
            this.toolStripMenuItem1.Tag = "999";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.refreshToolStripMenuItem.Tag = "6";
            this.refreshToolStripMenuItem.Text = "새로고침";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.copyToolStripMenuItem1.Tag = "7";
            this.copyToolStripMenuItem1.Text = "복사";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // viewMessgToolStripMenuItem
            // 
            this.viewMessgToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewMessgToolStripMenuItem.Image")));
            this.viewMessgToolStripMenuItem.Name = "viewMessgToolStripMenuItem";
            this.viewMessgToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.viewMessgToolStripMenuItem.Tag = "8";
            this.viewMessgToolStripMenuItem.Text = "메세지보기";
            this.viewMessgToolStripMenuItem.Click += new System.EventHandler(this.viewMessgToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(137, 6);
            this.toolStripMenuItem2.Tag = "999";
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.resetToolStripMenuItem.Tag = "9";
            this.resetToolStripMenuItem.Text = "초기화";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.versionToolStripMenuItem.Tag = "10";
            this.versionToolStripMenuItem.Text = "버전";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // panMessage
            // 
            this.panMessage.Controls.Add(this.lamessage);
            this.panMessage.Location = new System.Drawing.Point(106, 99);
            this.panMessage.Name = "panMessage";
            this.panMessage.Size = new System.Drawing.Size(178, 62);
            this.panMessage.TabIndex = 1;
            this.panMessage.Visible = false;
            // 
            // lamessage
            // 
            this.lamessage.BackColor = System.Drawing.Color.White;
            this.lamessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lamessage.Location = new System.Drawing.Point(0, 0);
            this.lamessage.Name = "lamessage";
            this.lamessage.Size = new System.Drawing.Size(178, 62);
            this.lamessage.TabIndex = 0;
            this.lamessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lamessage.Click += new System.EventHandler(this.lamessage_Click);
            // 
            // hElvoLio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panMessage);
            this.Controls.Add(this.pictureBox1);
            this.MinimumSize = new System.Drawing.Size(200, 140);
            this.Name = "hElvoLio";
            this.Size = new System.Drawing.Size(400, 270);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Member

        /// <summary>
        /// Container that owns contextMenuStrip1; InitializeComponent creates it, and Dispose
        /// releases everything it holds.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Backing values of Width2 and Height2; DrawDefault sizes each renderer from pictureBox1
        /// instead.
        /// </summary>
        private float _width = 400;  // 차트 너비
        private float _height = 270;  // 차트 높이        
        /// <summary>
        /// Design type used until the host or a menu item changes it; InitChart checks the matching
        /// menu item at load.
        /// </summary>
        private ChartDesignType _designType = ChartDesignType.Designable;  // 차트 디자인 종류       
        private GraphAreaLocation _Direction = GraphAreaLocation.Vertical;
        /// <summary>
        /// Read by InitChart at load time, both to decide whether the menu is attached and to
        /// choose the picture box cursor.
        /// </summary>
        private bool _IsUseContextMenu = true;

        /// <summary>
        /// Renderer of the latest draw. DrawDefault replaces it with a new ElvoLio every time, and
        /// DrawChart disposes it once its image has been copied, so between draws the field can
        /// refer to a disposed instance.
        /// </summary>
        private ElvoLio Hippo;
        private string _ChartID;
        private float _left;
        private float _top;
        /// <summary>
        /// Holds the image from the last DrawChart; CopyToClipboard reads it, and the ChartImage
        /// setter changes only this field.
        /// </summary>
        private Bitmap _ChartImage;
        /// <summary>
        /// Replaced on every SetTooltips call so that tips from the previous draw are dropped
        /// together with their labels.
        /// </summary>
        private ToolTip _ToolTip;
        private Graphics _ChartGraphic;
        private RectangleF _ChartRectangle;
        private Layout _Layout;
        private ChartDesigner _Designer;
        private Title _titles;
        private LegendBox _legendBox;
        private Logo _logo;
        private SeriesListDictionary _SeriesListDictionary;
        /// <summary>
        /// Status text from the last draw, the last sample draw or a failed save, exposed read-only
        /// through Message and shown by the message menu item.
        /// </summary>
        private string _Message;
        /// <summary>
        /// Set by SaveImage before the save is attempted.
        /// </summary>
        private string _ChartFileName;
        private bool _IsEventLog;
        private bool _IsFileLog;
        private bool _IsShowTooltip;
        private ContextMenuStrip ContextMenuStrips;
        private ContextMenuType[] ContextMenuTypes;
        /// <summary>
        /// One real-time window per series list index. The constructor adds entry 0, which the
        /// public DrawRealTimeChart overloads and ResetRealTimeData use; the internal overloads
        /// index it by SeriesListIndex, so that entry must exist before they are called.
        /// </summary>
        private HippoRealTimeAttributeCollection _RealTimeList;


        #endregion
        
        #region "이벤트 헬퍼 "

        /// <summary>
        /// Raised from pictureBox1_SizeChanged after the renderer has been rebuilt at the new size,
        /// so a handler that calls DrawChart repaints at that size.
        /// </summary>
        [Category("ElvoLio Event"), Browsable(true), Description("차트 사이즈가 변경될때 발생합니다.")]
        public event System.EventHandler ChartSizeChanged;
        [Category("ElvoLio Event"), Browsable(true), Description("이 이벤트를 통해 차트 데이터를 실시간으로 반영할 수 있습니다.")]
        public event System.EventHandler ChartDataBinging;
        [Category("ElvoLio Event"), Browsable(true), Description("차트 디자인타입이 변경될때 발생합니다.")]
        public event System.EventHandler ChartDesignTypeChanged;
        /// <summary>
        /// Raised once for each ContextMenuType value while AddContextMenu runs at load; a handler
        /// that sets Cancel on the argument hides the matching top-level menu item.
        /// </summary>
        [Category("ElvoLio Event"), Browsable(true), Description("차트 컨텍스트메뉴가 생성될 때 발생합니다.")]
        public event ContextMenuEventHandler ChartContextMenuCreated;

        #region "Raising Events"

        protected virtual void OnChartSizeChanged(EventArgs e)
        {
            if (this.ChartSizeChanged != null)
            {
                this.ChartSizeChanged(this, e);
            }
        }

        protected virtual void OnDataBinging(EventArgs e)
        {
            if (this.ChartDataBinging != null)
            {
                this.ChartDataBinging(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the renderer at the new size but draws no data, so the old image stays
        /// stretched over the picture box until the next DrawChart; only in the designer is a new
        /// sample drawn at once.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            DrawDefault();
            OnChartSizeChanged(new EventArgs());

            if (DesignMode)
            {
                DrawSampleChart();
            }

        }

        protected virtual void OnChartDesignTypeChanged(EventArgs e)
        {
            if (ChartDesignTypeChanged != null)
            {
                ChartDesignTypeChanged(this, e);
            }
        }


        protected virtual void OnChartContextMenuAdded(ContextMenuEventArg e)
        {
            if (ChartContextMenuCreated != null)
            {
                ChartContextMenuCreated(this, e);
            }

        }


        #endregion

        #region "히포차트 생성/초기화 메서드"

        /// <summary>
        /// Order matters here. InitializeComponent creates pictureBox1, and the settings objects
        /// must exist before DrawDefault hands them to a new ElvoLio. The Hippo field stays null
        /// until DrawDefault runs, so its image is read only after that.
        /// </summary>
        public hElvoLio()
        {
            InitializeComponent();

            if (Designer == null) Designer = new ChartDesigner();
            if (Titles == null) Titles = new Title();
            if (LegendBox == null) LegendBox = new LegendBox();
            if (Logo == null) Logo = new Logo();
                 
            if (_Layout == null) _Layout = new Layout();
            if (SeriesListDictionary == null) SeriesListDictionary = new SeriesListDictionary();

            if (_RealTimeList == null) _RealTimeList = new HippoRealTimeAttributeCollection();
            _RealTimeList.Add(new HippoRealTimeAttribute());
            DrawDefault();

            // The renderer has not drawn at this point, so the background is whatever a fresh
            // ElvoLio exposes as ChartImage; real content appears with the first DrawChart.
            pictureBox1.BackgroundImage = Hippo.ChartImage;
            Refresh();

        }


        /// <summary>
        /// Menu setup waits for load rather than running in the constructor, so properties assigned
        /// after construction and before loading, such as IsUseContextMenu, LegendBox and
        /// DesignType, are the values InitChart sees.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitChart();
        }

        /// <summary>
        /// Returns the fixed text that the version menu item shows in the message panel.
        /// </summary>
        public override string ToString()
        {
            return " ElvoLio Beta v2.0 \r\n(since 2007.09) ";
        }

        /// <summary>
        /// Attaches the menu if allowed, brings the legend and design-type check marks in line with
        /// the current settings, sets the cursor and draws the design-time sample. InitChart is
        /// private and runs only from OnLoad.
        /// </summary>
        private void InitChart()
        {
            if (IsUseContextMenu)
            {
                AddContextMenu();
            }

            if (LegendBox.Visible)
            {
                legendViewToolStripMenuItem.Checked = true;
            }
            else
            {
                legendViewToolStripMenuItem.Checked = false;

            }

            // One check mark per legend-location item, matching LegendBox.Location; the four cases
            // repeat what the location click handlers do.
            switch (LegendBox.Location)
            {
                case LegendLocation.Default:
                    defaultToolStripMenuItem1.Checked = true;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = false;

                    break;
                case LegendLocation.Top:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = true;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = false;

                    break;
                case LegendLocation.Bottom:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = true;
                    leftToolStripMenuItem.Checked = false;

                    break;
                case LegendLocation.Left:
                    defaultToolStripMenuItem1.Checked = false;
                    topToolStripMenuItem.Checked = false;
                    bottomToolStripMenuItem.Checked = false;
                    leftToolStripMenuItem.Checked = true;

                    break;
            }

            switch (DesignType)
            {
                case ChartDesignType.Designable:
                    desinableToolStripMenuItem.Checked = true;
                    defaultToolStripMenuItem.Checked = false;
                    classicToolStripMenuItem.Checked = false;
                    flatToolStripMenuItem.Checked = false;
                    noneToolStripMenuItem.Checked = false;
                    break;
                case ChartDesignType.Default:
                    desinableToolStripMenuItem.Checked = false;
                    defaultToolStripMenuItem.Checked = true;
                    classicToolStripMenuItem.Checked = false;
                    flatToolStripMenuItem.Checked = false;
                    noneToolStripMenuItem.Checked = false;
                    break;
                case ChartDesignType.Classic:
                    desinableToolStripMenuItem.Checked = false;
                    defaultToolStripMenuItem.Checked = false;
                    classicToolStripMenuItem.Checked = true;
                    flatToolStripMenuItem.Checked = false;
                    noneToolStripMenuItem.Checked = false;
                    break;
                case ChartDesignType.Flat:
                    desinableToolStripMenuItem.Checked = false;
                    defaultToolStripMenuItem.Checked = false;
                    classicToolStripMenuItem.Checked = false;
                    flatToolStripMenuItem.Checked = true;
                    noneToolStripMenuItem.Checked = false;
                    break;
                case ChartDesignType.None:
                    desinableToolStripMenuItem.Checked = false;
                    defaultToolStripMenuItem.Checked = false;
                    classicToolStripMenuItem.Checked = false;
                    flatToolStripMenuItem.Checked = false;
                    noneToolStripMenuItem.Checked = true;
                    break;

            }

            // The hand cursor signals that a right-click menu is present; otherwise the picture
            // box takes the control's own cursor.
            if (_IsUseContextMenu)
            {
                pictureBox1.Cursor = Cursors.Hand;
            }
            else
            {
                pictureBox1.Cursor = this.Cursor;
            }

            // Has an effect only in the designer; at run time the chart stays as the constructor
            // left it until the host calls DrawChart.
            DrawSampleChart();


        }

        #region "컨텍스트 메뉴 처리"

        /// <summary>
        /// Lets the host veto menu items before the menu is used. Each ContextMenuType value is
        /// offered through ChartContextMenuCreated in enum order, and vetoed items are hidden
        /// rather than removed, so the positions of the other items do not shift.
        /// </summary>
        private void AddContextMenu()
        {
            ContextMenuStrips = new ContextMenuStrip();
            ContextMenuTypes = new ContextMenuType[Enum.GetValues(typeof(ContextMenuType)).Length];
            int i = 0;

            foreach (ContextMenuType type in Enum.GetValues(typeof(ContextMenuType)))
            {
                ContextMenuEventArg cc = new ContextMenuEventArg(type);
                OnChartContextMenuAdded(cc);

                if (cc.Cancel)
                {
                    RemoveContextMenuItem(cc.ContextMenuType);
                    i++;
                }
            }

            pictureBox1.ContextMenuStrip = contextMenuStrip1;

        }

        private void RemoveContextMenuItem(ContextMenuType type)
        {
            // The enum value is used directly as the position in contextMenuStrip1.Items, counting
            // separators and hidden items, so the enum's numbering has to follow the menu's
            // top-level order.
            contextMenuStrip1.Items[(int)type].Visible = false;
        }

        #endregion

        /// <summary>
        /// Draws into a throwaway ElvoLio filled with random data so that the designer shows a
        /// chart. The local Hippo hides the field, which this method leaves untouched, and the
        /// sample renderer gets the control's own Titles, LegendBox, Logo and Designer objects.
        /// </summary>
        public void DrawSampleChart()
        {
            if (DesignMode)
            {
                try
                {
                    SeriesListDictionary SeriesListDictionary = new SeriesListDictionary();
                    SeriesList SeriesList = new SeriesList();
                    SeriesList.ChartType = ChartType.Column;

                    SeriesList.AxisFactor.YAxis.TitleLabel.Text = "Y Axis Label";
                    SeriesList.AxisFactor.XAxis.TitleLabel.Text = "X Axis Label";
                    SeriesList.AxisFactor.YAxis.AxisUnitText = "($)";
                    // The sample fixes the en-us culture, so its number formatting does not depend
                    // on the machine's settings.
                    SeriesList.CultureInfo.Name = "en-us";
                    Series Series = new Series();
                    Series.Name = "Series1";


                    Series Series2 = new Series();
                    Series2.Name = "Series2";

                    // Next(50) gives 0 to 49 for the five Series1 items and Next(30) gives 0 to 29
                    // for the three Series2 items, so the sample changes every time it is redrawn.
                    Random rn = new Random();

                    for (int j = 0; j < 5; j++)
                    {
                        SeriesItem item = new SeriesItem();
                        item.Name = "item" + j;
                        item.YValue = rn.Next(50);
                        Series.items.Add(item);

                    }
                    for (int j = 0; j < 3; j++)
                    {
                        SeriesItem item = new SeriesItem();
                        item.Name = "item" + j;
                        item.YValue = rn.Next(30);
                        Series2.items.Add(item);

                    }

                    SeriesList.SeriesCollection.Add(Series);
                    SeriesList.SeriesCollection.Add(Series2);


                    SeriesListDictionary.Add(SeriesList);

                    // Sized to the picture box as it is now; a later resize calls this method
                    // again through pictureBox1_SizeChanged.
                    ElvoLio Hippo = new ElvoLio(pictureBox1.Width, pictureBox1.Height);
                    try
                    {
                        if (Titles != null) Hippo.Titles = Titles;
                        if (LegendBox != null) Hippo.LegendBox = LegendBox;
                        if (Logo != null) Hippo.Logo = Logo;
                        if (Designer != null) Hippo.Designer = Designer;
                        Hippo.DesignType = DesignType;
                        Hippo.Direction = Direction;

                        Hippo.DrawChart(SeriesListDictionary);
                        pictureBox1.BackgroundImage = Hippo.ChartImage;
                    }
                    finally
                    {
                        if (Hippo != null)
                            Hippo.Dispose();
                    }

                    _Message = "Hippo Message (Sample) : Success to create sample ElvoLio! ";

                }
                catch (Exception ex)
                {

                    // Any exception, including one thrown by Dispose in the finally block, ends up
                    // here and changes only Message; a failure before the image is assigned leaves
                    // the previous background in place.
                    _Message = "Hippo Message (Sample) : Fail to create sample ElvoLio! (" + ex.Message + ")";
                }
            }
        }

        /// <summary>
        /// Builds a fresh ElvoLio at the picture box's current size and hands it the control's
        /// current settings and data; it does not draw. The control's Width and Height are taken
        /// from the picture box, which fills it.
        /// </summary>
        public void DrawDefault()
        {
            Width = pictureBox1.Width;
            Height = pictureBox1.Height;

            Hippo = new ElvoLio(Width, Height);
            Hippo.Designer = Designer;
            Hippo.DesignType = DesignType;
            Hippo.Direction = Direction;
            Hippo.LegendBox = LegendBox;
            Hippo.Logo = Logo;
            Hippo.Titles = Titles;
            Hippo.IsEventLog = IsEventLog;
            Hippo.IsFileLog = IsFileLog;
            // The control keeps its settings and series only in these objects, so the menu
            // handlers edit them directly and then call DrawChart, which hands them to the next
            // renderer.
            Hippo.SeriesListDictionary = SeriesListDictionary;
        }

        /// <summary>
        /// HippoEngine builds the series from the table, the name column and the value columns with
        /// DataSourceType.Default, and the result replaces SeriesListDictionary through the
        /// overload below.
        /// </summary>
        public void DrawChart(DataTable ChartSource, string nameColumn, params string[] valueColumns)
        {
            HippoEngine HippoEngine = new HippoEngine();
            HippoEngine.DataType = DataSourceType.Default;
            DrawChart(HippoEngine.GetSeriesList(ChartSource, nameColumn, valueColumns));
        }

        /// <summary>
        /// Keeps a reference to the caller's dictionary, so later changes the caller makes to it,
        /// and the menu handlers' edits, both act on that same object.
        /// </summary>
        public void DrawChart(SeriesListDictionary SeriesListDictionary)
        {
            this.SeriesListDictionary = SeriesListDictionary;
            DrawChart();
        }

        /// <summary>
        /// Makes the given list the only one. An existing dictionary is cleared in place rather
        /// than replaced, so a dictionary the caller passed earlier loses its contents as well.
        /// </summary>
        public void DrawChart(SeriesList SeriesList)
        {
            if (SeriesListDictionary == null)
            {
                SeriesListDictionary = new SeriesListDictionary();
            }
            else if (SeriesListDictionary.Count > 0)
            {
                SeriesListDictionary.Clear();

            }
            this.SeriesListDictionary.Add(SeriesList);


            DrawChart();



        }


        /// <summary>
        /// Every redraw goes through here. DrawDefault builds a renderer, which is named after the
        /// control and drawn; its image is then copied to ChartImage and the picture box before the
        /// renderer is disposed. Success or failure is read from IsComplete and ErrorMessage and
        /// kept in Message, and the tooltips are rebuilt last so their labels use the item
        /// positions of this draw.
        /// </summary>
        public void DrawChart()
        {
            DrawDefault();
            // ChartID follows the control's Name on every draw, so a value set through the ChartID
            // property is replaced here.
            ChartID = this.Name;
            Hippo.ChartID = ChartID;
            Hippo.DrawChart();
            SetSpecialEtc();

            if (Hippo.IsComplete)
            {
                _Message = "Hippo Message : Success to create ElvoLio! ";
            }
            else
            {
                _Message = "Hippo Message : Fail to create ElvoLio! (" + Hippo.ErrorMessage + ")";
            }

            ChartImage = Hippo.ChartImage;
            pictureBox1.BackgroundImage = Hippo.ChartImage;
            Refresh();

            Hippo.Dispose();

            if (IsShowTooltip)
            {
                SetTooltips();
            }

        }

        #region "리얼타임 차트"

        /// <summary>
        /// Drops the window of series list 0 only; the next real-time call allocates a new one,
        /// filled with zeros or empty items, and the series keeps its drawn items until that call
        /// rebuilds them.
        /// </summary>
        public void ResetRealTimeData()
        {
            _RealTimeList[0] = new HippoRealTimeAttribute();
        }

        /// <summary>
        /// Appends one value to series 0 of series list 0, using the window length already stored
        /// in real-time entry 0.
        /// </summary>
        public void DrawRealTimeChart(double data)
        {
            DrawRealTimeChart(data, 0, 0);
        }


        /// <summary>
        /// Appends one item to series 0 of series list 0 with the stored window length; the item
        /// object itself is kept in the window and placed in the series.
        /// </summary>
        public void DrawRealTimeChart(SeriesItem data)
        {
            DrawRealTimeChart(data, 0, 0);

        }

        /// <summary>
        /// Sets the window length before drawing; a new length reallocates the window, keeping
        /// the newest values.
        /// </summary>
        public void DrawRealTimeChart(double data, Int32 maxDataCount)
        {

            _RealTimeList[0].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data);
        }

        /// <summary>
        /// Same as the double overload that takes a length, but for the SeriesItem window, which is
        /// separate from the double window.
        /// </summary>
        public void DrawRealTimeChart(SeriesItem data, Int32 maxDataCount)
        {

            _RealTimeList[0].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data);
        }

        /// <summary>
        /// Sets the window length of one series list's real-time entry, then appends to the given
        /// series of that list.
        /// </summary>
        internal void DrawRealTimeChart(double data, Int32 maxDataCount, Int32 SeriesListIndex, Int32 SeriesIndex)
        {
            _RealTimeList[SeriesListIndex].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data, SeriesListIndex, SeriesIndex);

        }

        internal void DrawRealTimeChart(SeriesItem data, Int32 maxDataCount, Int32 SeriesListIndex, Int32 SeriesIndex)
        {

            _RealTimeList[SeriesListIndex].RealTimeMaxDataCount = maxDataCount;
            DrawRealTimeChart(data, SeriesListIndex, SeriesIndex);
        }

        /// <summary>
        /// Shifts the window one place to the left, puts the new value last and rebuilds the target
        /// series from the whole window before redrawing. The list and series at the given indexes
        /// must already exist in SeriesListDictionary, and RealTimeMaxDataCount must be at least 1,
        /// because the new value goes to index count - 1.
        /// </summary>
        internal void DrawRealTimeChart(double data, Int32 SeriesListIndex, Int32 SeriesIndex)
        {

            // The value is narrowed to float here and again when items are built, so it keeps only
            // float precision even though the window stores doubles.
            float AddData = (float)data;


            // The window is allocated with RealTimeMaxDataCount slots whenever it is missing or
            // that count has changed; the newest values move into the new window. Slots not yet
            // filled hold 0 and are added to the series as 0 values.
            if (_RealTimeList[SeriesListIndex].DataArray == null || _RealTimeList[SeriesListIndex].DataArray.Length != _RealTimeList[SeriesListIndex].RealTimeMaxDataCount)
            {
                Double[] window = new Double[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount];
                CopyNewest(_RealTimeList[SeriesListIndex].DataArray, window);
                _RealTimeList[SeriesListIndex].DataArray = window;
            }

            // For a window of length 3 holding 4, 7, 9 and a new value 5, this loop gives 7, 9, 9,
            // and the line below makes it 7, 9, 5; the oldest value drops out.
            for (int i = 1; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                _RealTimeList[SeriesListIndex].DataArray.SetValue(_RealTimeList[SeriesListIndex].DataArray[i], i - 1);
            }

            _RealTimeList[SeriesListIndex].DataArray[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount - 1] = AddData;

            // The series keeps only the window. Any items it held before are dropped, so it shows
            // exactly RealTimeMaxDataCount points, with zeros at the front while the window is
            // still filling.
            SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Clear();

            for (int i = 0; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {

                SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Add(new SeriesItem((float)_RealTimeList[SeriesListIndex].DataArray[i]));



            }

            DrawChart();
        }

        /// <summary>
        /// Works like the double overload but keeps the SeriesItem objects themselves, so the
        /// series receives the very instances that were passed in, with their names and other
        /// settings intact.
        /// </summary>
        internal void DrawRealTimeChart(SeriesItem data, Int32 SeriesListIndex, Int32 SeriesIndex)
        {

            if (_RealTimeList[SeriesListIndex].SeriesItemArray == null || _RealTimeList[SeriesListIndex].SeriesItemArray.Length != _RealTimeList[SeriesListIndex].RealTimeMaxDataCount)
            {
                SeriesItem[] window = new SeriesItem[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount];
                for (int i = 0; i < window.Length; i++)
                {
                    // Placeholder items keep the window free of nulls while it fills; CopyNewest
                    // then overwrites the newest end with any items from the previous window.
                    window[i] = new SeriesItem();
                }
                CopyNewest(_RealTimeList[SeriesListIndex].SeriesItemArray, window);
                _RealTimeList[SeriesListIndex].SeriesItemArray = window;
            }

            for (int i = 1; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {
                // Moves references only, so the item at index 0 leaves the window and the same
                // objects shift one slot to the left.
                _RealTimeList[SeriesListIndex].SeriesItemArray.SetValue(_RealTimeList[SeriesListIndex].SeriesItemArray[i], i - 1);
            }

            _RealTimeList[SeriesListIndex].SeriesItemArray[_RealTimeList[SeriesListIndex].RealTimeMaxDataCount - 1] = data;

            SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Clear();

            for (int i = 0; i < _RealTimeList[SeriesListIndex].RealTimeMaxDataCount; i++)
            {

                SeriesListDictionary[SeriesListIndex].SeriesCollection[SeriesIndex].items.Add(_RealTimeList[SeriesListIndex].SeriesItemArray[i]);



            }

            DrawChart();
        }

        /// <summary>
        /// Copies the newest values of the old window, as many as fit, to the end of the new one.
        /// </summary>
        private static void CopyNewest(Array oldWindow, Array newWindow)
        {
            // For an old window 1, 2, 3, 4, 5 and a new length of 3, count is 3 and copying starts
            // at index 2, giving 3, 4, 5. For a new length of 7, count is 5 and the values land
            // from index 2, after two default slots. A null old window leaves the new one
            // unchanged.
            if (oldWindow == null) return;
            int count = Math.Min(oldWindow.Length, newWindow.Length);
            Array.Copy(oldWindow, oldWindow.Length - count, newWindow, newWindow.Length - count, count);
        }

        #endregion

        #region "툴팁구현"

        /// <summary>
        /// Disposes pictureBox1's child controls and the tooltip first, which releases the labels
        /// from the previous draw and any other control placed in the picture box. One transparent
        /// label per item carries its tooltip.
        /// </summary>
        private void SetTooltips()
        {
            // Disposing the old ToolTip drops all the associations it held, so no tip from an
            // earlier draw stays attached.
            if (_ToolTip != null) _ToolTip.Dispose();
            ToolTip ToolTip = _ToolTip = new ToolTip();
            while (pictureBox1.Controls.Count > 0) pictureBox1.Controls[0].Dispose();
            // Adds one label per item across every list and series, so the number of child
            // controls grows with the data on every draw.
            foreach (SeriesList seriesList in SeriesListDictionary)
            {
                foreach (Series series in seriesList.SeriesCollection)
                {
                    foreach (SeriesItem item in series.items)
                    {

                        System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();





                        // For point-based types the label is centred on FigurePoint; for example,
                        // a point at (100, 60) gives a 15-pixel square starting at (93, 53).
                        if (series.ChartType == ChartType.Kagi || series.ChartType == ChartType.Line
                            || series.ChartType == ChartType.Spline
                            || series.ChartType == ChartType.StackedLine || series.ChartType == ChartType.StackedSpline
                            || series.ChartType == ChartType.Scatter
                            || series.ChartType == ChartType.Radar)
                        {
                            lbl.Width = 15;
                            lbl.Height = 15;
                            lbl.Left = (int)(item.FigurePoint.X) - (lbl.Width / 2);
                            lbl.Top = (int)(item.FigurePoint.Y) - (lbl.Height / 2);
                        }
                        else if (series.ChartType == ChartType.Circular ||
                            series.ChartType == ChartType.Column ||
                            series.ChartType == ChartType.Cone ||
                            series.ChartType == ChartType.StackedColumn ||

                            series.ChartType == ChartType.ImageBar ||
                            series.ChartType == ChartType.StackedCircular)
                        {
                            // FigurePoint is the column's top left corner.
                            lbl.Width = 15;
                            lbl.Height = 15;
                            lbl.Left = (int)(item.FigurePoint.X);
                            lbl.Top = (int)(item.FigurePoint.Y);
                        }
                        else if (series.ChartType == ChartType.Bar ||
                            series.ChartType == ChartType.Gantt)
                        {
                            // FigurePoint is on the bar's top edge, at its end or start.
                            lbl.Width = 15;
                            lbl.Height = 15;
                            lbl.Left = (int)(item.FigurePoint.X) - (lbl.Width / 2);
                            lbl.Top = (int)(item.FigurePoint.Y);
                        }
                        else if (series.ChartType == ChartType.Pie ||
                            series.ChartType == ChartType.Pylamid)
                        {
                            // The series' graph area holds the pie or pyramid at its centre. A
                            // pie slice sweeps Angles[i] clockwise from the end of the one before;
                            // a pyramid's slices rise from the bottom by their Percentages.
                            int index = series.items.IndexOf(item);
                            // Labels are placed inside InnerRectangles, and side, the shorter
                            // edge, sets the scale for both shapes.
                            RectangleF area = series.UnAxisFactor.InnerRectangles;
                            float side = Math.Min(area.Width, area.Height);
                            float before = 0;
                            // Sums the angles or percentages of the slices before this one;
                            // IndexOf returns the first match, so an item object listed twice maps
                            // to its first slot.
                            for (int k = 0; k < index; k++)
                            {
                                before += series.ChartType == ChartType.Pie ? series.UnAxisFactor.Angles[k] : series.UnAxisFactor.Percentages[k];
                            }
                            PointF center = new PointF(area.X + area.Width / 2, area.Y + area.Height / 2);
                            if (series.ChartType == ChartType.Pie)
                            {
                                // With angles 90, 180 and 90 and index 1, before is 90 and the
                                // bisector lies at 90 + 90 = 180 degrees; cos is -1 and sin is 0,
                                // so the label sits side / 4 to the left of the centre. Angles
                                // turn clockwise because screen y grows downward.
                                double angle = (before + series.UnAxisFactor.Angles[index] / 2) * Math.PI / 180;
                                center = new PointF(center.X + (float)(side / 4 * Math.Cos(angle)), center.Y + (float)(side / 4 * Math.Sin(angle)));
                            }
                            else
                            {
                                // With percentages 50, 30 and 20, index 1 and side 200, before is
                                // 50 and the slice middle is at 65 percent, so the offset is 100 -
                                // 130 = -30 and the label sits 30 pixels above the centre.
                                center.Y += side / 2 - side * (before + series.UnAxisFactor.Percentages[index] / 2) / 100;
                            }
                            lbl.Width = 15;
                            lbl.Height = 15;
                            lbl.Left = (int)center.X - (lbl.Width / 2);
                            lbl.Top = (int)center.Y - (lbl.Height / 2);
                        }


                        // Chart types outside these branches leave the label at its default
                        // location, the top-left corner of the picture box.
                        lbl.BackColor = Color.Transparent;
                        lbl.BringToFront();
                        string FigureFormat = String.Empty;
                        string Decimalpointformat = String.Empty;
                        // Int32.MinValue means that no decimal count is set; otherwise the count
                        // is appended to the format string, so if GetFigureFormatString returns
                        // "N", a Decimalpoint of 2 gives "N2".
                        if (seriesList.AxisFactor.YAxis.Decimalpoint.Equals(Int32.MinValue))
                        {
                            FigureFormat = ChartUtility.GetFigureFormatString(seriesList.AxisFactor.YAxis.FigureFormat);
                        }
                        else
                        {
                            FigureFormat = ChartUtility.GetFigureFormatString(seriesList.AxisFactor.YAxis.FigureFormat) + seriesList.AxisFactor.YAxis.Decimalpoint.ToString();

                        }


                        // An unknown culture name, or a format string that ToString rejects,
                        // throws here; the label is still added, just without a tooltip.
                        try
                        {
                            ToolTip.SetToolTip(lbl, series.Name + ":" + "\r\n" + item.Name.ToString() + " (" + item.YValue.ToString(FigureFormat, new System.Globalization.CultureInfo(seriesList.CultureInfo.Name)) + ")");

                        }
                        catch
                        {

                        }

                        // Labels are children of the picture box, so their coordinates are in the
                        // same space as the chart image.
                        pictureBox1.Controls.Add(lbl);
                    }
                }
            }

        }



        #endregion


        #region protected
        private void SetSpecialEtc()
        {
        }
        #endregion
        /// <summary>
        /// 차트를 이미지파일로 쓰기
        /// </summary>
        public void SaveImage(string ImageName, System.Drawing.Imaging.ImageFormat format)
        {
            // ChartFileName records the name before the save, so it keeps it even when the save
            // fails. The saved image is the picture box background, which in the designer is the
            // sample; any exception, including a missing background or one that is not a Bitmap,
            // is caught and its text goes to Message.
            try
            {
                _ChartFileName = ImageName;

                Bitmap bmp = (Bitmap)pictureBox1.BackgroundImage;
                bmp.Save(_ChartFileName, format);


            }
            catch (Exception ex)
            {
                _Message = ex.Message;

            }

        }

        /// <summary>
        /// 클립보드로 이미지 복사
        /// </summary>
        public void CopyToClipboard()
        {
            // Uses the image kept by the last DrawChart; before any draw ChartImage is null, and
            // Clipboard.SetImage throws on a null image.
            Clipboard.SetImage(ChartImage);

        }

        /// <summary>
        /// Works in two passes. First every Series gets ChartType.None, then every SeriesList gets
        /// the requested type, so any per-series type set earlier is replaced. The index loops only
        /// bound the walk; the enumerators supply the items, and e1.Reset rewinds for the second
        /// pass. In the parameter type, Hippo names the namespace, not the field of that name.
        /// </summary>
        public void ChangeChartTypes(Hippo.ChartType type)
        {

            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;

                    IEnumerator<Series> e2 = SeriesList.SeriesCollection.GetEnumerator();


                    for (int j = 0; j < SeriesList.SeriesCollection.Count; j++)
                    {
                        if (e2.MoveNext())
                        {
                            Series Series = e2.Current;

                            Series.ChartType = ChartType.None;


                        }
                    }
                }

            }




            e1.Reset();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;
                    SeriesList.ChartType = type;
                }
            }


            // Redrawing runs DrawDefault, so the new renderer picks up the changed types from the
            // same series objects.
            DrawChart();




        }

        #region "상황별 메뉴"

        /// <summary>
        /// The suggested name is "elvoLio" plus the current two-digit year, month, day, hour,
        /// minute and second, ending ".Png". RestoreDirectory puts the working directory back after
        /// the dialog closes.
        /// </summary>
        private void imageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            //Save image file 
            saveFileDialog1.FileName = "elvoLio" + DateTime.Now.ToString("yyMMddHHmmss") + ".Png";
            // The dialog offers only PNG, and the image is always saved in PNG format whatever
            // extension the user types.
            saveFileDialog1.Filter = "image files (*.png)|*.png";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "히포차트 저장";

            // Cancelling the dialog leaves ChartFileName and Message as they were.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                SaveImage(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);

            }



        }

        /// <summary>
        /// Setting DesignType also raises ChartDesignTypeChanged and, in the designer, redraws the
        /// sample before DrawChart draws the real data with the new type.
        /// </summary>
        private void desinableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            desinableToolStripMenuItem.Checked = true;
            defaultToolStripMenuItem.Checked = false;
            classicToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = false;
            noneToolStripMenuItem.Checked = false;
            simpleToolStripMenuItem.Checked = false;
            DesignType = ChartDesignType.Designable;

            DrawChart();

        }

        /// <summary>
        /// Same radio-group pattern for ChartDesignType.Default.
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {

            desinableToolStripMenuItem.Checked = false;
            defaultToolStripMenuItem.Checked = true;
            classicToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = false;
            noneToolStripMenuItem.Checked = false;
            simpleToolStripMenuItem.Checked = false;
            DesignType = ChartDesignType.Default;

            DrawChart();
        }

        /// <summary>
        /// Same radio-group pattern for ChartDesignType.Classic.
        /// </summary>
        private void classicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            desinableToolStripMenuItem.Checked = false;
            defaultToolStripMenuItem.Checked = false;
            classicToolStripMenuItem.Checked = true;
            flatToolStripMenuItem.Checked = false;
            noneToolStripMenuItem.Checked = false;
            simpleToolStripMenuItem.Checked = false;
            DesignType = ChartDesignType.Classic;

            DrawChart();

        }

        /// <summary>
        /// Same radio-group pattern for ChartDesignType.Flat.
        /// </summary>
        private void flatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            desinableToolStripMenuItem.Checked = false;
            defaultToolStripMenuItem.Checked = false;
            classicToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = true;
            noneToolStripMenuItem.Checked = false;
            simpleToolStripMenuItem.Checked = false;
            DesignType = ChartDesignType.Flat;

            DrawChart();

        }

        /// <summary>
        /// Same radio-group pattern for ChartDesignType.None.
        /// </summary>
        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            desinableToolStripMenuItem.Checked = false;
            defaultToolStripMenuItem.Checked = false;
            classicToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = false;
            noneToolStripMenuItem.Checked = true;
            simpleToolStripMenuItem.Checked = false;
            DesignType = ChartDesignType.None;

            DrawChart();

        }

        /// <summary>
        /// Same radio-group pattern for ChartDesignType.Simple.
        /// </summary>
        private void simpleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            desinableToolStripMenuItem.Checked = false;
            defaultToolStripMenuItem.Checked = false;
            classicToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = false;
            noneToolStripMenuItem.Checked = false;
            simpleToolStripMenuItem.Checked = true;
            DesignType = ChartDesignType.Simple;

            DrawChart();
        }

        /// <summary>
        /// Toggles the legend and its check mark together, then redraws.
        /// </summary>
        private void legendViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LegendBox.Visible)
            {

                LegendBox.Visible = false;
                legendViewToolStripMenuItem.Checked = false;

            }
            else
            {
                LegendBox.Visible = true;
                legendViewToolStripMenuItem.Checked = true;
            }

            DrawChart();
        }

        /// <summary>
        /// The four legend-location items form a radio group; each one sets LegendBox.Location and
        /// redraws.
        /// </summary>
        private void defaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = true;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = false;

            LegendBox.Location = LegendLocation.Default;

            DrawChart();
        }

        private void topToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = true;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = false;

            LegendBox.Location = LegendLocation.Top;

            DrawChart();
        }

        private void bottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = true;
            leftToolStripMenuItem.Checked = false;

            LegendBox.Location = LegendLocation.Bottom;

            DrawChart();
        }

        private void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultToolStripMenuItem1.Checked = false;
            topToolStripMenuItem.Checked = false;
            bottomToolStripMenuItem.Checked = false;
            leftToolStripMenuItem.Checked = true;

            LegendBox.Location = LegendLocation.Left;

            DrawChart();
        }

        /// <summary>
        /// Flips each list's flag separately, so lists that differ before a click still differ
        /// after it; this menu item shows no check mark.
        /// </summary>
        private void is3dToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();
            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;

                    if (SeriesList.IsShow3D)
                        SeriesList.IsShow3D = false;
                    else
                        SeriesList.IsShow3D = true;
                }
            }
            DrawChart();
        }

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            Clipboard.SetImage(Hippo.ChartImage);

        }

        /// <summary>
        /// Shows the status of the last draw, sample draw or failed save in the centred message
        /// panel.
        /// </summary>
        private void viewMessgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewMessagePanel(Message);
        }

        /// <summary>
        /// Runs ResetAll, which replaces all settings and data and then redraws.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetAll();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawChart();
        }


        /// <summary>
        /// The four orientation items all go through ChangeOrientaion, which sets the axis
        /// orientation on every list and redraws.
        /// </summary>
        private void bottomLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeOrientaion(AxisOrientation.BottomLeft);
        }

        private void bottomRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeOrientaion(AxisOrientation.BottomRight);
        }

        private void topLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeOrientaion(AxisOrientation.TopLeft);
        }

        private void topRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeOrientaion(AxisOrientation.TopRight);
        }

        /// <summary>
        /// The new state is the opposite of the current check mark and is applied to every existing
        /// item. Items created later, for instance by the double real-time overloads on each call,
        /// carry whatever their constructor sets.
        /// </summary>
        private void isfigureToolStripMenuItem_Click(object sender, EventArgs e)
        {

            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();
            Boolean ischeck = !isfigureToolStripMenuItem.Checked;


            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                    {

                        foreach (SeriesItem item in Series.items)
                        {

                            item.IsShowFigureText = ischeck;

                        }

                    }




                }


            }

            isfigureToolStripMenuItem.Checked = ischeck;
            DrawChart();
        }

        /// <summary>
        /// Clicking the checked format turns it off and falls back to Icon_Name with no item
        /// checked; clicking another format checks that item alone.
        /// </summary>
        private void valueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = true;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                LegendBox.LegendFormat = LegendFormat.Value_Icon_Name;
            }
            DrawChart();
        }

        /// <summary>
        /// Same toggle as the Value item, for Percent_Icon_Name.
        /// </summary>
        private void percentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = true;
                valuepercentToolStripMenuItem.Checked = false;
                LegendBox.LegendFormat = LegendFormat.Percent_Icon_Name;
            }


            DrawChart();
        }

        /// <summary>
        /// Same toggle as the Value item, for Value_Percent_Icon_Name.
        /// </summary>
        private void valuepercentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = false;
                LegendBox.LegendFormat = LegendFormat.Icon_Name;
            }
            else
            {
                valueToolStripMenuItem.Checked = false;
                percentToolStripMenuItem.Checked = false;
                valuepercentToolStripMenuItem.Checked = true;
                LegendBox.LegendFormat = LegendFormat.Value_Percent_Icon_Name;
            }


            DrawChart();
        }

        /// <summary>
        /// Sets the value-label position on every series of every list and checks only this item;
        /// the five position items work as a radio group.
        /// </summary>
        private void defaultToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                        Series.FigureTextLocation = FigureTextLocation.Default;



                }


            }

            defaultToolStripMenuItem2.Checked = true;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;


            DrawChart();
        }

        /// <summary>
        /// Same as the default-position handler, with FigureTextLocation.Bottom.
        /// </summary>
        private void bottomToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                        Series.FigureTextLocation = FigureTextLocation.Bottom;



                }


            }

            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = true;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;


            DrawChart();
        }

        /// <summary>
        /// Same as the default-position handler, with FigureTextLocation.Top.
        /// </summary>
        private void topToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                        Series.FigureTextLocation = FigureTextLocation.Top;



                }


            }

            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = true;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = false;


            DrawChart();
        }

        /// <summary>
        /// Same as the default-position handler, with FigureTextLocation.Left.
        /// </summary>
        private void leftToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                        Series.FigureTextLocation = FigureTextLocation.Left;



                }


            }

            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = true;
            rightToolStripMenuItem.Checked = false;


            DrawChart();
        }

        /// <summary>
        /// Same as the default-position handler, with FigureTextLocation.Right.
        /// </summary>
        private void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    foreach (Series Series in SeriesList.SeriesCollection)
                        Series.FigureTextLocation = FigureTextLocation.Right;



                }


            }

            defaultToolStripMenuItem2.Checked = false;
            bottomToolStripMenuItem1.Checked = false;
            topToolStripMenuItem1.Checked = false;
            leftToolStripMenuItem1.Checked = false;
            rightToolStripMenuItem.Checked = true;


            DrawChart();
        }

        private void transparancyToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Applies one axis orientation to every series list. The check marks are set inside the
        /// loop, so with an empty dictionary they stay as they were while DrawChart still runs.
        /// </summary>
        private void ChangeOrientaion(AxisOrientation orientaion)
        {
            IEnumerator<SeriesList> e1 = SeriesListDictionary.GetEnumerator();

            for (int i = 0; i < SeriesListDictionary.Count; i++)
            {

                if (e1.MoveNext())
                {
                    SeriesList SeriesList = e1.Current;


                    SeriesList.AxisFactor.Orientation = orientaion;
                    switch (orientaion)
                    {
                        case AxisOrientation.BottomLeft:

                            bottomLeftToolStripMenuItem.Checked = true;
                            bottomRightToolStripMenuItem.Checked = false;
                            topLeftToolStripMenuItem.Checked = false;
                            topRightToolStripMenuItem.Checked = false;

                            break;
                        case AxisOrientation.BottomRight:

                            bottomLeftToolStripMenuItem.Checked = false;
                            bottomRightToolStripMenuItem.Checked = true;
                            topLeftToolStripMenuItem.Checked = false;
                            topRightToolStripMenuItem.Checked = false;

                            break;
                        case AxisOrientation.TopLeft:

                            bottomLeftToolStripMenuItem.Checked = false;
                            bottomRightToolStripMenuItem.Checked = false;
                            topLeftToolStripMenuItem.Checked = true;
                            topRightToolStripMenuItem.Checked = false;

                            break;
                        case AxisOrientation.TopRight:

                            bottomLeftToolStripMenuItem.Checked = false;
                            bottomRightToolStripMenuItem.Checked = false;
                            topLeftToolStripMenuItem.Checked = false;
                            topRightToolStripMenuItem.Checked = true;

                            break;
                    }
                }
            }
            DrawChart();

        }

        private void expentionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the ToString text in the message panel.
        /// </summary>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewMessagePanel(ToString());
        }

        private void lamessage_Click(object sender, EventArgs e)
        {
            panMessage.Visible = false;

        }
        /// <summary>
        /// Centres the panel in the control: in a 400 by 270 control the 178 by 62 panel gets Top
        /// 135 - 31 = 104 and Left 200 - 89 = 111.
        /// </summary>
        private void ViewMessagePanel(string message)
        {

            // Takes its colours from the chart settings, so Designer and Titles must not be null
            // when the panel is shown.
            this.lamessage.BackColor = Designer.BackColor;
            this.lamessage.ForeColor = this.Titles.Label.ForeColor;

            panMessage.Top = this.Height / 2 - panMessage.Height / 2;
            panMessage.Left = this.Width / 2 - panMessage.Width / 2;
            panMessage.Visible = true;

            lamessage.Text = message;
        }

        /// <summary>
        /// Each chart-type item goes through ChangeChartTypes, which replaces per-series types with
        /// the chosen list type and redraws.
        /// </summary>
        private void lineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Line);

        }

        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Column);
        }

        private void circularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Circular);

        }

        private void pieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Pie);

        }




        private void pylamidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Pylamid);

        }

        private void kagiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Kagi);

        }

        private void scatterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Scatter);

        }

        private void coneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Cone);

        }

        private void splineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Spline);

        }

        private void barToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeChartTypes(ChartType.Bar);

        }

        #endregion

        #region "리셋"

        /// <summary>
        /// Replaces every settings object and the data with new defaults, clears real-time entry 0
        /// and redraws; objects the host still holds from before are no longer used by the control.
        /// </summary>
        public void ResetAll()
        {
            Designer = new ChartDesigner();
            Titles = new Title();
            LegendBox = new LegendBox();
            Logo = new Logo();

            _Layout = new Layout();
            SeriesListDictionary = new SeriesListDictionary();
            _RealTimeList[0] = new HippoRealTimeAttribute();
            DrawChart();

        }
        /// <summary>
        /// Empties every series but keeps the lists and series themselves, so chart types, axes and
        /// names carry over to the next data. The real-time window is reset first so that old
        /// values do not come back on the next real-time call.
        /// </summary>
        public void ResetData()
        {
            ResetRealTimeData();

            if (SeriesListDictionary != null && SeriesListDictionary.Count > 0)
            {

                foreach (SeriesList SeriesList in SeriesListDictionary)
                {

                    if (SeriesList != null && SeriesList.SeriesCollection.Count > 0)
                    {

                        foreach (Series sr in SeriesList.SeriesCollection)
                        {

                            if (SeriesList != null && sr.items.Count > 0)
                            {

                                sr.items.Clear();
                            }

                            



                        }
                    }
                      
                }
            }

        
            DrawChart();
        }


        #endregion

        #endregion

        #region IChart
        #region Intetface Member


        /// <summary>
        /// Read at the end of each DrawChart; when it is set, SetTooltips rebuilds the hover labels
        /// for the new image.
        /// </summary>
        [Browsable(true)]
        public Boolean IsShowTooltip
        {
            get
            {
                return _IsShowTooltip;
            }
            set
            {
                _IsShowTooltip = value;
            }
        }

        /// <summary>
        /// DrawChart sets this from the control's Name before every draw and passes it on to the
        /// renderer.
        /// </summary>
        [Browsable(false)]
        public string ChartID
        {
            get { return _ChartID; }
            set { _ChartID = value; }
        }


        /// <summary>
        /// Passed to each new renderer by DrawDefault; a change takes effect at the next draw.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(true)]
        [Description("이벤트 로그를 사용하여 차트를 관리할 것인지에 대한 여부를 설정하고 가져옵니다.")]
        public Boolean IsEventLog
        {
            get
            {
                return _IsEventLog;
            }
            set
            {
                _IsEventLog = value;
            }
        }


        /// <summary>
        /// Passed to each new renderer by DrawDefault; a change takes effect at the next draw.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(true)]
        [Description("파일 시스템을 통해 차트 로그를 관리할 것인지에 대한 여부를 설정하고 가져옵니다.")]
        public Boolean IsFileLog
        {
            get
            {
                return _IsFileLog;
            }
            set
            {
                _IsFileLog = value;
            }
        }

        /// <summary>
        /// Read only by InitChart, which runs from OnLoad, so changing it after load neither
        /// attaches nor detaches the menu.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(true)]
        [Description("콘텍스트 메뉴 사용 여부를 설정하고 가져옵니다.")]
        public Boolean IsUseContextMenu
        {
            get
            {
                return _IsUseContextMenu;
            }
            set
            {
                _IsUseContextMenu = value;
            }
        }


        /// <summary>
        /// Read-only; DrawChart, DrawSampleChart and a failed SaveImage write it.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("히포차트에서 발생하는 각종 메세지를 가져옵니다.")]
        public string Message
        {
            get
            {
                return _Message;
            }
        }


        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("차트 이미지 파일 이름을 가져옵니다.")]
        public string ChartFileName
        {
            get
            {
                return _ChartFileName;
            }

        }

        /// <summary>
        /// Set by each DrawChart; assigning it changes neither the picture box nor the next draw.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("차트 이미지를 설정하고 가져옵니다.")]
        public Bitmap ChartImage
        {
            get
            {
                return _ChartImage;
            }
            set
            {
                _ChartImage = value;
            }
        }

        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("차트 그래픽를 설정하고 가져옵니다.")]
        public Graphics ChartGraphic
        {
            get
            {
                return _ChartGraphic;
            }
            set
            {
                _ChartGraphic = value;
            }
        }

        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("히포차트 전체 사각형를 설정하고 가져옵니다.")]
        public System.Drawing.RectangleF ChartRectangle
        {

            get
            {
                return _ChartRectangle;
            }
            set
            {
                _ChartRectangle = value;
            }
        }
        [Category("ElvoLio Design")]
        [Browsable(false)]
        [Description("히포차트 디자인을 위한 기반 레이아웃 클래스를 설정하고 가져옵니다.")]
        public Layout Layout
        {
            get
            {
                return _Layout;
            }
            set
            {
                _Layout = value;
            }
        }

        /// <summary>
        /// Each assignment, even of the same value, raises ChartDesignTypeChanged and attempts a
        /// sample redraw, which acts only in the designer. Real data is not redrawn, so callers run
        /// DrawChart afterwards, as the menu handlers do.
        /// </summary>
        [Browsable(true)]
        [Category("ElvoLio Design")]
        [Description("차트 디자인 타입를 설정하고 가져옵니다.")]
        public ChartDesignType DesignType
        {
            get
            {
                return _designType;
            }
            set
            {
                _designType = value;
                DrawSampleChart();
                OnChartDesignTypeChanged(new EventArgs());

            }
        }



        [Browsable(false)]
        public float Width2
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        [Browsable(false)]
        public float Height2
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// This float property hides Control.Left. Read through a hElvoLio reference it returns
        /// the stored value; read through a Control reference it returns the control's position.
        /// Nothing here ties the two together.
        /// </summary>
        [Browsable(false)]
        public float Left
        {
            get
            {
                return _left;
            }
            set
            {
                _left = value;
            }
        }

        /// <summary>
        /// Hides Control.Top in the same way Left hides Control.Left; the stored value and the
        /// control's position are separate.
        /// </summary>
        [Browsable(false)]
        public float Top
        {
            get
            {
                return _top;
            }
            set
            {
                _top = value;
            }
        }

        /// <summary>
        /// DrawDefault hands this to every renderer, and ViewMessagePanel takes the panel colour
        /// from its BackColor; the constructor and ResetAll create one.
        /// </summary>
        [Browsable(true)]
        [Editor(typeof(PropertyEditorCore), typeof(UITypeEditor))]
        [Bindable(true)]
        [Category("ElvoLio Design")]
        [Description("차트 디자이너를 설정하고 가져옵니다.")]
        public ChartDesigner Designer
        {
            get
            {
                return _Designer;
            }
            set
            {
                _Designer = value;
            }
        }
        /// <summary>
        /// Handed to every renderer; ViewMessagePanel also reads Titles.Label.ForeColor for the
        /// message text.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(true)]
        [Description("차트 타이틀를 설정하고 가져옵니다.")]
        [Editor(typeof(PropertyEditorCore), typeof(UITypeEditor))]
        public Title Titles
        {
            get
            {
                return _titles;
            }
            set
            {
                _titles = value;
            }
        }

        /// <summary>
        /// InitChart and the legend menu handlers use it without a null check, so it must be set
        /// before load and before any legend item is clicked.
        /// </summary>
        [Browsable(true)]
        [Category("ElvoLio Design")]
        [Description("범례를 설정하고 가져옵니다.")]
        [Editor(typeof(PropertyEditorCore), typeof(UITypeEditor))]
        public LegendBox LegendBox
        {
            get
            {
                return _legendBox;
            }
            set
            {
                _legendBox = value;
            }
        }

        [Category("ElvoLio Design")]
        [Editor(typeof(PropertyEditorCore), typeof(UITypeEditor))]
        [Browsable(true)]
        [Description("로고를 설정하고 가져옵니다.")]
        public Logo Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                _logo = value;
            }
        }


        /// <summary>
        /// 시리즈리스트 셋 설정
        /// </summary>
        [Browsable(true)]
        [Category("ElvoLio Design")]
        [Editor(typeof(SeriesCollectionEditor), typeof(UITypeEditor))]

        [Description("시리즈 리스트 컬렉션를 설정하고 가져옵니다.")]
        public SeriesListDictionary SeriesListDictionary
        {
            // Set by the DrawChart overloads and ResetAll. The menu handlers, SetTooltips and the
            // real-time methods walk it directly, so it must not be null when they run; the
            // constructor creates an empty one.
            get
            {
                return _SeriesListDictionary;
            }
            set
            {
                _SeriesListDictionary = value;

            }
        }

        /// <summary>
        /// Passed to every renderer by DrawDefault and to the sample renderer; a change takes
        /// effect at the next draw.
        /// </summary>
        [Category("ElvoLio Design")]
        [Browsable(true)]
        [Description("그래프 영역의 방향를 설정하고 가져옵니다.")]
        public GraphAreaLocation Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                _Direction = value;
            }
        }

        #endregion
        #endregion

    }
    #endregion

}
