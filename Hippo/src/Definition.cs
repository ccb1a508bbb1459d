/*
 * Defines two serializable building blocks: a chart title whose constructor fills in a
 * ready-to-draw label, and a generic collection base that keeps its entries sorted by key. The
 * title keeps its label, alignment and icon path in plain backing fields with no checks, so any
 * value, including null, is stored as given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Xml.Serialization;


namespace Hippo
{
    /// <summary>
    /// ClassDefinition:Title
    /// </summary>
    [Serializable()]
    public class Title
    {
        #region Variable Declaration

        private Label _Label;
        private string _TitleIconPath;
        private StringAlignment _TitleAlign;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Title()
        {
            // A Palette is created here only to read its default title color for the label's
            // foreground.
            Palette ap = new Palette();
            // The label is created before the next lines set its text, color and font through the
            // Label property, so a new title never starts with a null label.
            Label = new Label();
            Label.Text = "ElvoLio Title Text";
            Label.ForeColor = ap.DefaultTitleColor;
            Label.Font = new Font(Figures.HippoFontFamily, 10f, FontStyle.Regular);
            // Near is the default alignment; for left-to-right text in System.Drawing this puts
            // the title at the left.
            TitleAlign = StringAlignment.Near;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Store some properties of label 
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }

        /// <summary>
        /// Store the alignment of the string(For example:Center,Left and Right)
        /// </summary>
        [NotifyParentProperty(true)]
        public StringAlignment TitleAlign
        {
            get
            {
                return _TitleAlign;
            }
            set
            {
                _TitleAlign = value;
            }
        }


        /// <summary>
        /// A path to add a picture to the title
        /// </summary>
        [NotifyParentProperty(true)]
        public string TitleIconPath
        {
            get
            {
                return _TitleIconPath;
            }
            set
            {
                _TitleIconPath = value;
            }
        }

        #endregion
    }


    /// <summary>
    /// ClassDefinition   : A base collection
    /// </summary>
    [Serializable]
    public class HippoCollectionBase2<E, T> : SortedList<E, T>
    {
        /// <summary>
        /// Entries stay ordered by key as in SortedList, and adding a key that is already present
        /// throws ArgumentException.
        /// </summary>
        public HippoCollectionBase2()
            : base()
        {
        }
    }



}
