/*
 * A Panel that paints its own content: HeaderText at the top left, FilterText near the bottom
 * right, then one pass over the items of DataSource. GetDataSource turns the stored source into an
 * IEnumerable. For sources that are not IEnumerable themselves, it sets blnMultiTypeDataSource,
 * which switches OnPaint to drawing each item's ImageMember image and TextMember text on 20-pixel
 * rows. For each item, GetColumnPropertyDescriptors supplies the properties whose type converter
 * can produce a string, and both paint branches work from that list. Nothing here calls
 * Invalidate, so property changes show only on the next repaint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using JMControls;

namespace norneto
{
    ///<summary>
    ///显示税率列表的自定义控件
    ///<remarks>
    ///以下几种DataSource被支持：
    ///1.IEnumerable 接口
    ///2.ITypelist 接口
    ///3.IListSource包括IList接口和IListSource接口
    ///<例>
    ///DataTable MyTable = new DataTable("MyList");
    ///MyTable.Columns.Add("TingYongShuiMing", typeof(string));
    ///MyTable.Columns.Add("ShuiLv", typeof(double));
    ///DataRow MyDataRow = MyTable.NewRow();
    ///MyDataRow[0] = "消费税";
    ///MyDataRow[1] = 0.92;
    ///MyTable.Rows.Add(MyDataRow);
    ///</例>
    ///</remarks>
    ///</summary>
    public  class panelList: Panel
    {
        /// <summary>
        /// Set to true only inside GetDataSource, and only when the source is not IEnumerable.
        /// Setting DataSource resets it, so the next paint decides it for the new source.
        /// </summary>
        private bool blnMultiTypeDataSource;

        ///<summary>
        ///数据列表的标题
        ///</summary>
      
        private string _headerText;

        ///<summary>
        ///列表的名称
        ///</summary>
        private string _filterText;
   


        ///<summary>
        ///应用到列表的数据源
        ///</summary>
       
        private object _dataSource;

        ///<summary>
        ///Image属性映射到的列
        ///</summary>
        private string _imageMember;

        ///<summary>
        ///Text属性映射到的列
        ///</summary>
        private string _textMember;

        public panelList()
        {
        }

        ///<summary>
        ///数据列表的标题
        ///</summary>
        public string HeaderText
        {
            get
            {
                return _headerText;
            }
            set
            {
                _headerText = value;
            }
        }

        ///<summary>
        ///列表的名称
        ///</summary>
        public string FilterText
        {
            get
            {
                return _filterText;
            }
            set
            {
                _filterText = value;
            }
        }
     

        ///<summary>
        ///应用到列表的数据源
        ///</summary>
        public object DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                // Null is accepted and leaves the panel painting only its two texts. Any other
                // value must be an IListSource or an IEnumerable, or ArgumentException is thrown.
                // A DataTable passes as an IListSource, a List<T> passes as an IEnumerable, and a
                // boxed int is rejected.
                if ((value != null) &&
                    !((value is IListSource) || (value is IEnumerable)))
                {
                    throw new ArgumentException();
                }
                this._dataSource = value;
                this.blnMultiTypeDataSource = false;
            }
        }


     

        ///<summary>
        ///Image属性映射到的列
        ///</summary>
        public string ImageMember
        {
            get
            {
                return this._imageMember;
            }
            set
            {
                this._imageMember = value;
            }
        }

        ///<summary>
        ///Text属性映射到的列
        ///</summary>
        public string TextMember
        {
            get
            {
                return this._textMember;
            }
            set
            {
                this._textMember = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A new brush in ForeColor is made for each paint and disposed at the end of OnPaint.
            SolidBrush brush = new SolidBrush(this.ForeColor);
            g.DrawString(_headerText, this.Font, brush,
            new Point(2, 2));
            // FilterText is placed relative to the current size: with Width 200 and Height 100 it
            // starts at (120, 70).
            g.DrawString(_filterText, this.Font, brush,
              new Point(this.Width - 80, this.Height - 30));
             IEnumerable _dataSourceEnum; 
            _dataSourceEnum= GetDataSource();
             if (_dataSourceEnum!=null)
             {
                 PropertyDescriptor[] props = null;
                 // y counts items from 1, so the first item's row is drawn at 20, below the header
                 // at 2, and the third item's row at 60.
                 int y = 1;
                 foreach (Object obj in _dataSourceEnum)
                 {
                     // Descriptors are fetched per item, so items of different types in one source
                     // each get their own property list.
                     props = GetColumnPropertyDescriptors(obj);
                     for (int i = 0, len = props.Length; i < len; i++)
                     {
                         if (!blnMultiTypeDataSource)
                         {
                             // Reads four properties from i on: stop where fewer than four are left.
                             if (i + 3 >= len) break;
                             // This branch reads four values in descriptor order: position i into
                             // strName, i+1 into strGS, i+2 into strSL and i+3 into strJC. With
                             // six properties it reads windows at i = 0, 1 and 2; with three or
                             // fewer it reads none.
                             PropertyDescriptor prop = props[i];
                             Object val = prop.GetValue(obj);
                             string strName = (String)((prop.Converter.ConvertTo(val, typeof(String))));//获取该属性的值

                             PropertyDescriptor prop1 = props[i + 2];
                             object val1 = prop1.GetValue(obj);
                             string strSL = (String)prop1.Converter.ConvertTo(val1, typeof(string));

                             PropertyDescriptor prop2 = props[i + 3];
                             object val2 = prop2.GetValue(obj);
                             string strJC = (String)prop2.Converter.ConvertTo(val2, typeof(string));

                             PropertyDescriptor prop3 = props[i + 1];
                             object val3 = prop3.GetValue(obj);
                             string strGS = (String)prop3.Converter.ConvertTo(val3, typeof(string));
                         }
                         else
                         { //仅用于处理IListSouce和IEnumerable接口的集合中的多类型数据
                             Image img = null; 
                             string strTySMC="";
                             // Visits every descriptor of the item and skips those whose value is
                             // null. Property names are matched against ImageMember and TextMember
                             // without regard to case.
                             for (int j = 0; j < len; j++)
                             {
                                 PropertyDescriptor prop = props[j];
                                 Object val = prop.GetValue(obj);
                                 if (val != null)
                                 {
                                     if (String.Compare(prop.Name, this._imageMember, true) == 0)
                                     {
                                         // The image is obtained through the property's
                                         // TypeConverter, but the text comes from a direct cast,
                                         // so the TextMember property must hold a string.
                                         img = (Image)prop.Converter.ConvertTo(val, typeof(Image));
                                     }
                                     if (String.Compare(prop.Name, this._textMember, true) == 0)
                                     {
                                         strTySMC = (string)(val);
                                     }
                                     // The image is drawn 20 by 20 at x = 1 and the text at x =
                                     // 20, both on the item's row y * 20; for the second item that
                                     // row is at 40.
                                     if (img != null)
                                         g.DrawImage(img, 1, y * 20, 20, 20);
                                     if (!string.IsNullOrEmpty(strTySMC))
                                         g.DrawString(strTySMC, this.Font,
                                             brush, new Point(20, y * 20));
                                     
                                 }
                            }
                         }
                     }
                     y++;          
                     
                 }
             }
            brush.Dispose();

        }

        /// <summary>
        /// Keeps, in TypeDescriptor order, only the properties whose type has a converter that can
        /// produce a String. For the DataTable in the class example, both TingYongShuiMing (string)
        /// and ShuiLv (double) qualify.
        /// </summary>
        private PropertyDescriptor[] GetColumnPropertyDescriptors(Object dataItem)
        {
            ArrayList alPD = new ArrayList();
            PropertyDescriptorCollection pdc =
                 TypeDescriptor.GetProperties(dataItem);
            //获取属性列
            foreach (PropertyDescriptor pd in pdc)
            {
                Type type = pd.PropertyType;
                TypeConverter tc = TypeDescriptor.GetConverter(type);
                if (tc != null && tc.CanConvertTo(typeof(String)))
                {
                    alPD.Add(pd);
                }
            }
            PropertyDescriptor[] props = new
              PropertyDescriptor[alPD.Count];
            alPD.CopyTo(props, 0);
            return props;
        }

        protected virtual System.Collections.IEnumerable GetDataSource()
        {
            // With no source, OnPaint draws only the header and filter texts.
            if (_dataSource == null)
            {
                return null;
            }
            // An IEnumerable source is returned as is and leaves blnMultiTypeDataSource false, so
            // OnPaint uses the four-property branch.
            IEnumerable items = _dataSource as IEnumerable;
            if (items != null)
            {
                return items;
            }
            else
            { 
                // Every source that is not IEnumerable sets the flag here, before any of the paths
                // below is chosen, including the one that ends in null.
                blnMultiTypeDataSource=true;
                IListSource lst = _dataSource as IListSource;
                if (lst != null)
                {
                    IList items2 = lst.GetList();
                    // When the list source does not hold a collection of lists, the list from
                    // GetList is itself enumerated; a DataTable yields its DataRowView rows this
                    // way.
                    if (!lst.ContainsListCollection)
                    {
                        return items2;
                    }
                    else
                    {
                        ///如果数据源不包含任何实现IEnumerable接口的集合，
                        ///IListSource接口的GetList方法将返回一个实现了ITypeList接口的集合
                        ITypedList typeListObj = items2 as ITypedList;
                        if (typeListObj != null)
                        {
                            PropertyDescriptorCollection pcd =
                                 typeListObj.GetItemProperties(
                                 new PropertyDescriptor[0]);
                            PropertyDescriptor displayMemberPD = null;
                            if (pcd != null && pcd.Count > 0)
                            {
                                // The member used to reach the inner collection is TextMember when
                                // it is set, looked up without regard to case, and otherwise the
                                // first item property.
                                String memberName = _textMember;
                                if (string.IsNullOrEmpty(memberName))
                                {
                                    displayMemberPD = pcd[0];
                                }
                                else
                                {
                                    displayMemberPD = pcd.Find(
                                        memberName, true);
                                }

                                if (displayMemberPD != null)
                                {
                                    // Only the first entry of the outer list is read, and its
                                    // member value is returned only if it is itself IEnumerable.
                                    object listCollection = items2[0];
                                    object val = displayMemberPD.GetValue(
                                        listCollection);

                                    if (val is IEnumerable)
                                    {
                                        return (IEnumerable)val;
                                    }
                                }
                                // Reached when no descriptor matched, or when the matched value is
                                // not IEnumerable.
                                throw new Exception("未能找到有效的DataMember.");
                            }

                            // Reached when the typed list exposes no item properties.
                            throw new Exception("数据源中不包含任何数据对象.");
                        }
                    }
                }
                // Reached when the source's list holds lists but is not an ITypedList. A null here
                // makes OnPaint skip the items.
                return null;
            }
        }
    }
}
