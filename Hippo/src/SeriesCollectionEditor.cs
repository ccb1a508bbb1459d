/*
 * Collection editor for the chart's Series property. Both the item type it reports and the only
 * type it offers for new entries are SeriesList, so every item the designer adds is a SeriesList.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Hippo
{
    /// <summary>
    /// Chart控件中Series属性的集合编辑器,以便在设计器中应用属性设计器
    /// </summary>
    public class SeriesCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// A single entry means Add creates only SeriesList, with no choice of type.
        /// </summary>
        private Type[] supportTypes = new Type[] { typeof(SeriesList) };

        /// <summary>
        /// 构造函数 - 得到集合成员类型
        /// </summary>
        public SeriesCollectionEditor(Type type) : base(type) { }

        /// <summary>
        /// 得到集合成员类型
        /// </summary>
        /// <returns></returns>
        protected override Type CreateCollectionItemType()
        {
            return typeof(SeriesList);
        }

        /// <summary>
        /// 得到新元素类型
        /// </summary>
        /// <returns></returns>
        protected override Type[] CreateNewItemTypes()
        {
            return supportTypes;
        }
    }
}
