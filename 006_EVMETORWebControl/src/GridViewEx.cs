/*
 * Extends GridView so that a host fills a DataTable kept in ViewState through the Bind event and
 * then calls DataTableBing, which pads that table with blank rows, binds it and shows the pager.
 * While rows bind, OnRowDataBound formats cells from each column's settings, hides columns with
 * display:none, numbers rows and writes footer totals. OnRowCreated wires the inline edit boxes
 * and rebuilds the pager. Pager links raise the PageEx command, which moves CurrentPageIndex and
 * binds again; the Go box and sorting do the same. An edited cell is written back to DtSource,
 * reported through CellEdit and redrawn by RefreshRow, which also shifts the footer sums.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace EVMETOR.WebControl
{
    /// <summary>
    /// Adds its own ViewState-backed state (DtSource, IsEidt, RowCount, CurrentPageIndex, IsChange)
    /// on top of GridView. Paging here is driven by CurrentPageIndex and the PageEx command, not by
    /// the base PageIndex, which no member shown assigns. IPostBackDataHandler is implemented only
    /// to read two posted numbers into private fields.
    /// </summary>
    [ToolboxData("<{0}:GridViewEx runat='server'></{0}:GridViewEx>")]
    public class GridViewEx : GridView, IPostBackDataHandler
    {
        /// <summary>
        /// Sets the default number of numbered pager links and hooks PreRender. There the client
        /// script, the table width and the thead header are prepared after binding has produced the
        /// header row.
        /// </summary>
        public GridViewEx()
        {
            // PagingRowReset derives its page window from this count: with 5 it shows up to two
            // pages before and two after the current one.
            this.PagerSettings.PageButtonCount = 5;
            this.PreRender += new EventHandler(GridViewEx_PreRender);
        }

        /// <summary>
        /// Every step in this handler sits inside the CssClassMouseOver check. A grid without that
        /// class gets neither the shared client script, nor the fixed-header script, nor the
        /// computed width and thead header.
        /// </summary>
        protected void GridViewEx_PreRender(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.CssClassMouseOver))
            {
                // Besides the row helpers, the script holds Fixed and PopWindow. Fixed widens a
                // table and its last header cell to fill the surrounding div: with a div of 802,
                // usable width 800, a table of 700 and a last th of 100, the th becomes 200.
                // PopWindow opens a modal dialog whose callback writes the returned value into the
                // text box and calls __doPostBack for it, so the TextChanged handler wired in
                // OnRowCreated can pick up the new value.
                if (this.Page.ClientScript.IsClientScriptBlockRegistered("JsGridViewContent") == false)
                {
                    // The script's CheckTextEdit returns false and puts the title text back in
                    // several cases: the input equals the title, or a non-empty 'date' is not a
                    // ten-character year, month, day value. For quantity, money, price and rate it
                    // also rejects input that is not digits with an optional dot (a leading minus
                    // only when the third argument is non-null), has more than twelve characters
                    // before the dot, or equals the title numerically. A whole number of 99999 or
                    // more needs the user's confirmation for quantity and money.
                    string key = "JsGridViewContent";
                    // GetByteLength in the script counts a character whose code is above 255 as
                    // two, so 'ab中' counts 4. SetByteMaxLen cuts the text to its longest prefix
                    // within the limit: a limit of 3 turns 'ab中c' into 'ab'. Registration pairs
                    // the key with this control's runtime type.
                    Type jsType = this.GetType();
                    // yy_ChangeRowClassName changes a row's class only when its third argument is
                    // true, swapping between the given class and the row's OldClass attribute, so
                    // the hover attributes that pass false leave the class alone.
                    // yy_SetRowSelectedAttribute scans rows from index 1, past the header, and
                    // gives the first other row that still has the selected class its OldClass
                    // back. yy_DoubleClickCheckBox clicks twice every checkbox whose id ends in
                    // 'checkitem', using the endWith method the script adds to String.prototype.
                    this.Page.ClientScript.RegisterClientScriptBlock(jsType, key, @"<script type=""text/javascript"">
        //<![CDATA[
        function yy_ChangeRowClassName(id, cssClass, isForce)
        {
            objRow = document.getElementById(id);
            // 那么修改该行的className
            if (isForce == true)
            {
                if(document.getElementById(id).className==cssClass)
                    document.getElementById(id).className = document.getElementById(id).attributes['OldClass'].value;
                else
                    document.getElementById(id).className = cssClass;
            }
        }
        // 设置行的yy_selected属性
        function yy_SetRowSelectedAttribute(obj,cssClass,id,AllowPaging)
        {
            var length = document.getElementById(obj).rows.length;

            for (var i = 1; i < length; i++) 
            {
                try{
                    
                    if(document.getElementById(obj).rows[i].className==cssClass&&document.getElementById(obj).rows[i].id!=id)
                    {
                        document.getElementById(obj).rows[i].className = document.getElementById(obj).rows[i].attributes['OldClass'].value;
                        i=length;
                        }
                    }catch(e){}

             }
        }

        // 以id结尾的CheckBox执行两次click事件
        function yy_DoubleClickCheckBox(id)
        {
            var allInput = document.all.tags('INPUT');
  　　　　　for (var i=0; i < allInput.length; i++) 
  　　　　　{
  　　　　　    if (allInput[i].type == 'checkbox' && allInput[i].id.endWith('checkitem'))
   　　　　     {
                    // 触发click事件而不执行yy_ClickCheckItem()函数
                    isInvokeClickCheckItem = false;
    　　　　　　    allInput[i].click();
                    isInvokeClickCheckItem = false;
                    allInput[i].click();
   　　　　　　 }     
  　　　　　}

        }

        String.prototype.endWith = function(oString){   
            var reg = new RegExp(oString + ""$"");   
            return reg.test(this);
        }
        //固定列
        function Fixed(DivId,TableId,ColId)
        {  
            var obj1 = document.getElementById(DivId);
            var obj2 = document.getElementById(TableId); 
            var obj3 = document.getElementById(ColId);   

            if(obj2 == null) {
                obj2 = document.getElementById($('#'+DivId+' table:first-child').attr('id'));
            }                 
            
            if(obj3 == null){               
                if(obj2) 
                    obj3 = document.getElementById($('#'+obj2.id+' th:last-child').attr('id'));  
            }   

            if (obj1 == null) return;
            if (obj2 == null) return;
            if (obj3 == null) return;
            var DivWidth = obj1.offsetWidth - 2;            
            var TableWidth = obj2.offsetWidth;

            if (DivWidth > TableWidth)
            {
                //obj3.offsetWidth = obj3.offsetWidth  + DivWidth - TableWidth;
                obj2.style.width = DivWidth;
                obj3.style.width = DivWidth - TableWidth + obj3.offsetWidth;
                
                //alert(obj3.offsetWidth+ DivWidth - TableWidth);
            }
        }
       
        //开启模式窗口返回值
        function PopWindow(url,openparam,txtID) 
        {   
            var callbackArgs = '\''+txtID + '\',' + (url.indexOf('&freQty=1')>0 ? 1:0);
            var result=showModalDialog(url+ '&callback=showModalDialogCallback&callbackArgs='+callbackArgs+'&filter=' + Math.random(),'subpage',openparam);             
            //打开模态子窗体,并获取返回值
        } 
        
        function showModalDialogCallback(txtID,freQty,returnVal) { 
            var obj=document.getElementById(txtID);
            if(obj == null ) return;
            if(returnVal == null) return;
            if(returnVal=='closeclear') {obj.value='';returnVal='';}
            obj.value=returnVal;  //返回值分别赋值给相关文本框
            __doPostBack(txtID,'');
            //模糊查询强制处理回发事件。            
            //try{if(freQty) document.all.ctl00_btnGoServer.click();}catch(e){}
        }

        /*
        功能说明:提交前校验
        参数说明:[txtID] 输入文本 [typeId] GlobalFormatType [NegativeNum]允许负数
        返回值:无
        */
        function CheckTextEdit(txtID,typeId,NegativeNum)
        {
            var txtEdit = document.getElementById(txtID);
            if(txtEdit==null)
                return true;
            
            if (trim(txtEdit.value.toLowerCase()) == trim(txtEdit.title.toLowerCase()))
            {
                txtEdit.value = txtEdit.title;
                setTimeout(function(){ document.getElementById(txtID).focus();},200);
                return false; 
            }            

             if (typeId.toLowerCase() == 'date')
             {
                if(!checkDate1(txtEdit.value))
                    {
                            txtEdit.value = txtEdit.title;
                            setTimeout(function(){ document.getElementById(txtID).focus();},200);
                            return false; 
                     }
                   
                }



            //GlobalFormatType 格式设置
            if (typeId.toLowerCase() == 'quantity' || typeId.toLowerCase() == 'money' || typeId.toLowerCase() == 'price' ||typeId.toLowerCase() == 'rate' )
            {
                var re = /^[0-9]+\.?[0-9]*$/;   //判断字符串是否为正整数     //判断正整数 /^[1-9]+[0-9]*]*$/  
                var fre = /^-[0-9]+\.?[0-9]*$/;  //负整数
                
                if (NegativeNum != null)
                {
                    if (!( re.test(txtEdit.value) || fre.test(txtEdit.value) ))
                    {
                        txtEdit.value = txtEdit.title;
                        txtEdit.focus();
                        return false; 
                    }
                }else
                {
                    if (!re.test(txtEdit.value))
                    {
                        txtEdit.value = txtEdit.title;
                        txtEdit.focus();
                        return false; 
                    }              
                }  
                if (txtEdit.value.lastIndexOf('.') != -1)
                {
                                if (txtEdit.value.substring(0, txtEdit.value.lastIndexOf('.')).length > 12)
                                {
                                        txtEdit.value = txtEdit.title;
                                        txtEdit.focus();
                                        return false; 
                                 }            
                }else{
                    if (typeId.toLowerCase() == 'quantity')
                    {
                        //数量99999检测
                        if (parseInt(txtEdit.value) >= 99999)
                        {
                            if (!confirm('输入数量大于等于99999，是否继续？'))
                            {
                                txtEdit.value = txtEdit.title;
                                 setTimeout(function(){ document.getElementById(txtID).focus();},200);
                                return false; 
                            }
                        }
                    }
                    if (typeId.toLowerCase() == 'money')
                    {
                        //数量99999检测
                        if (parseInt(txtEdit.value) >= 99999)
                        {
                            if (!confirm('输入金额大于等于99999，是否继续？'))
                            {
                                txtEdit.value = txtEdit.title;
                                document.getElementById(txtID).focus();
                                return false; 
                            }
                        }
                    }
                    if (txtEdit.value.length > 12)
                    {
                          txtEdit.value = txtEdit.title;
                          txtEdit.focus();
                          return false; 
                    }
                }
                if (parseFloat(txtEdit.value) == parseFloat(txtEdit.title))
                {
                    txtEdit.value = txtEdit.title;
                    setTimeout(function(){ document.getElementById(txtID).focus();},200);
                    return false; 
                }     
                


            }

            return true;
        }

        //获取输入字符串的字节长度
        function GetByteLength(val)
        {
            var len=0;
            for (var i=0;i<val.length;i++)
            {
                if ((val.charCodeAt(i) < 0) || (val.charCodeAt(i) > 255))
                    len+=2;
                else
                    len++;
            }
            return len;
        }
        
 

          /*
            功能说明:提交前校验
            参数说明:
            返回值:无
            判断日期的有效性
            */
             function checkDate1(strobj)
            {


         var stryearm = strobj;
            if (stryearm != '')
        {
                if (stryearm.length != 10) 
                {
                    alert('输入日期类型不正确,请输入4位年+2位月+2位日,如yyyy-mm-dd!');
                    strobj.value = '1900-01-01';
                    return false;
                }
                else 
                  {
                    var exrep = /^\d{4}[0-1]\d[0-3]\d$/;
                    var tell = stryearm.replace('-', '').replace('-', '').replace('/', '').replace('/', '').replace('.', '').replace('.', '');
                    if (!exrep.test(tell))
                   {
                        alert('输入日期类型不正确,请输入4位年+2位月+2位日,如yyyy-mm-dd!');
                        strobj.value = '1900-01-01';
                        return false;
                    }
                    var newym = stryearm.substring(0, 4) + '-' + stryearm.substring(5, 7) + '-' + stryearm.substring(8, 10);
                    strobj.value = newym;
                    return true;
                }
            }
            return true;
        }


        //设置控件最大输入字节数
        function SetByteMaxLen(txtID,maxLen)
        {
            var obj=document.getElementById(txtID);
            if(obj==null)
                return;
                
            var lenLimit = maxLen;
            var val = obj.value;
            var len = GetByteLength(val);  
           
            if(len>lenLimit)
            {
                var prevstr='';
                for(var i=0;i<val.length;i++)
                {
                    len = GetByteLength(val.substring(0,i+1));
                    if(len>lenLimit)
                    {
                        obj.value=prevstr;
                        return;
                    }
                    prevstr=val.substring(0,i+1);                 
                }
            }
        }
 
        //]]>
        </script>");
                }
                // With IsRootHeader set, a second block built by
                // JavaScriptRootHeader.JsCreateRootHeader is registered, passing this grid's
                // client id between two fixed element ids.
                if (IsRootHeader   && this.Page.ClientScript.IsClientScriptBlockRegistered("JsRootHeader") == false)
                {
                    string key = "JsRootHeader";
                    Type jsType = this.GetType();
                    this.Page.ClientScript.RegisterClientScriptBlock(jsType, key, JavaScriptRootHeader.JsCreateRootHeader("div_RootHeader", this.ClientID, "SheetDetailDiv"));
                }
               
                // Width and header layout are set only for a visible grid.
                if (this.Visible)
                {
                    string str = string.Empty;
                    string strOverflow = string.Empty;
                    int widthAll = 0;

                    // Without a header row the handler ends here, and Width stays as it was.
                    if (this.HeaderRow == null) return;
                    // Only header cells with no inline display style count, which leaves out those
                    // that OnRowDataBound hid with display:none for ColVisible false. Cells take
                    // their width from HeaderStyle.Width in OnRowDataBound, so visible widths 100
                    // and 80 plus a hidden 60 sum to 180.
                    foreach (TableCell cell in this.HeaderRow.Cells)
                    {

                        strOverflow = cell.Style["display"];
                        if (string.IsNullOrEmpty(strOverflow))
                        {
                            str = cell.ClientID;
                            // int.Parse runs on the text of a double: 100 parses, an empty width
                            // gives 0, and a fractional width such as 100.5 throws a
                            // FormatException.
                            widthAll += int.Parse(cell.Width.Value.ToString());
                        }
                    }
                    if (this.AutoGenerateColumns == true)
                    {
                        this.Width = Unit.Percentage(100);
                    }
                    else
                    {
                        this.Width = Unit.Pixel(widthAll);
                    }

                    // Rendering the header as th cells inside thead gives the script's Fixed
                    // helper the 'th:last-child' element it looks for when no column id is passed.
                    this.UseAccessibleHeader = true;
                    this.HeaderRow.TableSection = TableRowSection.TableHeader;
                }
            }
        }

        /// <summary>
        /// Plain auto-property: unlike the ViewState-backed properties below, its value lasts only
        /// for the current request.
        /// </summary>
        public virtual string FiltrateWhere { get; set; }

        /// <summary>
        /// IsRootHeader and the other plain-field properties below are not kept in ViewState, so
        /// they have to be set again on every request, for example from markup.
        /// </summary>
        bool _isRootHeader = false;
        [Category("扩展")]
        [Browsable(true)]
        [Description("是否固定列表头 默认false")]
         public virtual bool IsRootHeader
        {


            get { return _isRootHeader; }
            set
            {
                _isRootHeader = value;
            }
        }

        /// <summary>
        /// When false, OnRowDataBound returns at once and also skips base.OnRowDataBound. No
        /// formatting, client attributes or footer totals are applied, and handlers of the
        /// RowDataBound event are not raised.
        /// </summary>
        bool _raiseRowDataBound = true;
        [Category("扩展")]
        [Description("是否执行行操作")]
        [Browsable(true)]
        public virtual bool RaiseRowDataBound
        {


            get { return _raiseRowDataBound; }
            set
            {
                _raiseRowDataBound = value;
            }
        }

        /// <summary>
        /// Besides naming the hover class, a non-empty value switches on all PreRender work and the
        /// onmouseover and onmouseout row attributes.
        /// </summary>
        string _cssClassMouseOver;
        [Category("扩展")]
        [Description("鼠标经过的样式 CSS 类名")]
        [Browsable(true)]
        public virtual string CssClassMouseOver
        {
            get
            {
                return _cssClassMouseOver;
            }
            set
            {
                _cssClassMouseOver = value;
            }
        }
        /// <summary>
        /// Passed to yy_ChangeRowClassName on mouse-out; it is emitted only when CssClassMouseOver
        /// is set.
        /// </summary>
        string _cssClassMouseOut;
        [Description("鼠标离开的样式 CSS 类名")]
        [Category("扩展")]
        [Browsable(true)]
        public virtual string CssClassMouseOut
        {
            get
            {
                return _cssClassMouseOut;
            }
            set
            {
                _cssClassMouseOut = value;
            }
        }
        /// <summary>
        /// Applied to header cells of IDataField columns only when non-empty; an empty value leaves
        /// each cell's class as it is.
        /// </summary>
        string _cssClassHeaderCell = string.Empty;
        [Category("扩展")]
        [Browsable(true)]
        [Description("列表头样式")]
        public virtual string CssClassHeaderCell
        {
            get
            {
                return _cssClassHeaderCell;
            }
            set
            {
                _cssClassHeaderCell = value;
            }
        }

        /// <summary>
        /// The whole DataTable is stored in ViewState, so the table and every padding row
        /// DataTableBing adds to it travel with the page and come back on postback. The getter
        /// yields null until a table is assigned.
        /// </summary>
        [Description("自定义的DataTable类型数据源")]
        [Browsable(true)]
        [Category("扩展")]
        public virtual DataTable DtSource
        {
            get
            {
                object obj = ViewState["DtSource"];
                if (obj != null)
                {
                    return (DataTable)obj;
                }
                return null;
            }
            set
            {
                ViewState["DtSource"] = value;
            }
        }

        /// <summary>
        /// Name of a client function appended to each data row's onclick after the selection script
        /// and called with the row id: 'rowClick' yields '...;rowClick(this.id) '. An empty string
        /// adds nothing.
        /// </summary>
        string _rowClentClick = "";
        [Description("客户端行单击事件")]
        [Browsable(true)]
        [Category("扩展")]
        [DefaultValue("")]
        public virtual string RowClentClick
        {
            get
            {
                return _rowClentClick;
            }
            set
            {
                _rowClentClick = value;
            }
        }
        /// <summary>
        /// Name of a client function set as the row's ondblclick and called with the row id; a
        /// whitespace-only value counts as empty and adds no attribute.
        /// </summary>
        string _rowdblClick = "";
        [Browsable(true)]
        [Category("扩展")]
        [Description("客户端行双击事件")]
        [DefaultValue("")]
        public virtual string RowdblClick
        {
            get
            {
                return _rowdblClick;
            }
            set
            {
                _rowdblClick = value;
            }

        }
        /// <summary>
        /// Raw script set as the onclick of every pager link built in PagingRowReset, the numbered
        /// ones included; it runs in the browser when a link is clicked.
        /// </summary>
        string _pageButtenClick = "";
        [Description("分页点击事件")]
        [Category("扩展")]
        [Browsable(true)]
        [DefaultValue("")]
        public virtual string PageButtenClick
        {
            get
            {
                return _pageButtenClick;
            }
            set
            {
                _pageButtenClick = value;
            }
        }

        /// <summary>
        /// Edit-mode flag kept in ViewState. It decides whether OnRowCreated makes edit boxes
        /// read-only or wires TextChanged, whether paging first asks PageDataUpdate, whether
        /// padding rows get row numbers, and whether the pager offers the Go box.
        /// </summary>
        [Description("编辑模式")]
        [Category("扩展")]
        [Browsable(true)]
        public bool IsEidt
        {
            get
            {
                object obj = ViewState["IsEidt"];
                if (obj != null)
                {
                    return (bool)obj;
                }
                return false;
            }
            set
            {
                ViewState["IsEidt"] = value;
            }
        }
        /// <summary>
        /// Total record count kept in ViewState and used for page counts, the pager's total and the
        /// row-number cut-off. DataTableBing sets it only when AllowPaging is false; with paging
        /// on, the last assigned value stays.
        /// </summary>
        public int RowCount
        {
            get
            {
                object obj = ViewState["RowCount"];
                if (obj != null)
                {
                    return (int)obj;
                }
                return 0;
            }
            set
            {
                ViewState["RowCount"] = value;
            }
        }
        /// <summary>
        /// Zero-based page shown by the pager and used for row numbers, kept apart from the base
        /// PageIndex. PageEx, the Go button, sorting and the dropdown handler set it before calling
        /// DataTableBing.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                object obj = ViewState["CurrentPageIndex"];
                if (obj != null)
                {
                    return (int)obj;
                }
                return 0;
            }
            set
            {
                ViewState["CurrentPageIndex"] = value;
            }
        }
        /// <summary>
        /// Set true once txtEdit_TextChanged commits a cell edit, and back to false whenever
        /// DataTableBing binds.
        /// </summary>
        public bool IsChange
        {
            get
            {
                object obj = ViewState["IsChange"];
                if (obj != null)
                {
                    return (bool)obj;
                }
                return false;
            }
            set
            {
                ViewState["IsChange"] = value;
            }
        }

        #region 自定义事件

        /// <summary>
        /// Raised by DataTableBing with no arguments. DtSource is read straight after the call, so
        /// a handler is expected to assign it there.
        /// </summary>
        public delegate void BindEventHandler();
        public event BindEventHandler Bind;

        /// <summary>
        /// Raised from txtEdit_TextChanged after the new value is already in the data row. Setting
        /// BreakNow on the args stops further processing, and Cancel puts the previous value back.
        /// OnRowCreated wires edit boxes only while this event has a subscriber.
        /// </summary>
        public delegate void GridCellEndEditEventHandler(object sender,GridViewCellEventArgs e);
        public event GridCellEndEditEventHandler CellEdit;

        /// <summary>
        /// Called with the current DtSource before paging in edit mode. A false result stops the
        /// PageEx command; in dplIndex_SelectedIndexChanged it only moves the dropdown back.
        /// </summary>
        public delegate bool PageDataUpdateEventHandler(DataTable pageData);
        public event PageDataUpdateEventHandler PageDataUpdate;

        #endregion 

        /// <summary>
        /// Loads data through Bind and pads it so a page fills with rows. With paging on and
        /// PageSize 10, three loaded rows get seven blank ones; with paging off, RowCount takes the
        /// real count and an empty table gets PageSize blank rows. Padding happens only when Bind
        /// has a subscriber, but binding runs for any DtSource, including one restored from
        /// ViewState.
        /// </summary>
        public virtual void DataTableBing()
        {
            if (Bind != null)
            {
                Bind();
                if (DtSource != null)
                {
                    if (this.AllowPaging ) 
                    {
                        if (DtSource.Rows.Count < this.PageSize)
                        {
                            // remCount is the shortfall to a full page, e.g. 10 - 3 = 7; a table
                            // with PageSize rows or more is left as is.
                            int remCount = this.PageSize - DtSource.Rows.Count;
                            for (int i = 0; i < remCount; i++)
                            {
                                DtSource.Rows.Add(DtSource.NewRow());
                            }

                        }
                    }
                    else
                    {
                        // RowCount is captured before any padding, so blank rows never count
                        // toward page totals or row numbers.
                        this.RowCount = DtSource.Rows.Count;
                        if (this.RowCount == 0)
                        {
                            for (int i = 0; i < this.PageSize; i++)
                            {
                                DtSource.Rows.Add(DtSource.NewRow());
                            }
                        }
                    }
                }
            }
            if (DtSource != null)
            {
                if (this.AutoGenerateColumns == false )
                {
                    
                    foreach (DataControlField dc in this.Columns)
                    {
                        dc.Visible = true;
                    }

                }else
                {
                    if (DtSource.Columns.Contains("rownum"))
                        DtSource.Columns.Remove("rownum");
                }
                // Binding raises OnRowCreated and OnRowDataBound for every row; these apply the
                // formatting and rebuild the pager.
                this.DataSource = DtSource;
                this.DataBind();
                
                // After a fresh bind the rows match DtSource again, so the edit flag is cleared,
                // and the bottom pager row is then forced visible.
                IsChange = false;
                if (this.AllowPaging)
                {
                    if (this.BottomPagerRow != null)
                    {
                        this.BottomPagerRow.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts each row as it is bound. Data rows get client ids, event attributes, per-column
        /// alignment, width, visibility, value formatting, bolding and row numbers. The header gets
        /// its class, centring and the row-number caption, and the footer gets a total label and
        /// sums. Cells are matched to Columns by index, and cells past the declared columns are
        /// skipped.
        /// </summary>
        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {

            if (_raiseRowDataBound == false)
            {
                return;
            }
            string str = string.Empty;
            // AutoID ids, written out as a plain id attribute, let the client helpers find each
            // row through this.id.
            e.Row.ClientIDMode = ClientIDMode.AutoID;
            e.Row.Attributes.Add("id", e.Row.ClientID);

            #region 行颜色、js行事件附加、左右键双击checkBox事件
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string cssName = "";
                // Hover attributes and the OldClass value are prepared only when a hover class is
                // set; otherwise OldClass is written empty.
                if (!string.IsNullOrEmpty(this._cssClassMouseOver))
                {
                    e.Row.Attributes.Add("onmouseover", "yy_ChangeRowClassName(this.id, '" + this._cssClassMouseOver + "', false)");
                    // The switch matches RowState exactly, so combined states such as Alternate |
                    // Edit fall to the default and store an empty OldClass.
                    switch (e.Row.RowState)
                    {
                        case DataControlRowState.Alternate:
                            cssName = this.AlternatingRowStyle.CssClass;
                            break;
                        case DataControlRowState.Edit:
                            cssName = this.EditRowStyle.CssClass;
                            break;
                        case DataControlRowState.Normal:
                            cssName = this.RowStyle.CssClass;
                            break;
                        case DataControlRowState.Selected:
                            cssName = this.SelectedRowStyle.CssClass;
                            break;
                        default:
                            cssName = "";
                            break;
                    }
                    e.Row.Attributes.Add("onmouseout", "yy_ChangeRowClassName(this.id, '" + this._cssClassMouseOut + "', false)");
                }
                // OldClass is what yy_ChangeRowClassName and yy_SetRowSelectedAttribute restore
                // when a row leaves the selected class.
                e.Row.Attributes.Add("OldClass", cssName);

                string str2 = string.Empty;
                // The onclick script first clears the previous selection and then toggles this
                // row. For client id gv1 and class sel it reads yy_SetRowSelectedAttribute('gv1',
                // 'sel',this.id,'True');yy_ChangeRowClassName(this.id, 'sel', true);. Because the
                // string starts non-empty, every data row gets an onclick.
                str2 = str2 + " yy_SetRowSelectedAttribute('" + this.ClientID + "', '" + this.SelectedRowStyle.CssClass + "',this.id,'" + this.AllowPaging.ToString() + @"');yy_ChangeRowClassName(this.id, '" + this.SelectedRowStyle.CssClass + "', true);";
                if (_rowClentClick != string.Empty)
                {
                    str2 = str2 + _rowClentClick + @"(this.id) ";
                }
                if (str2 != "")
                {
                    e.Row.Attributes.Add("onclick", str2);
                }
                if (_rowdblClick.Trim() != "")
                {
                    e.Row.Attributes.Add("ondblclick", _rowdblClick + @"(this.id); ");
                }

                #region 行数据格式化

                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                    {
                        break;
                    }
                    
                    // Only columns implementing IDataField carry the settings used below; other
                    // columns keep the base rendering.
                    IDataField idf = this.Columns[i] as IDataField;
                    if (idf != null)
                    {

                        // If reading the column's item alignment throws, the cell falls back to
                        // left alignment.
                        try
                        {
                            e.Row.Cells[i].HorizontalAlign = this.Columns[i].ItemStyle.HorizontalAlign;
                        }
                        catch
                        {
                            e.Row.Cells[i].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                        }
                        e.Row.Cells[i].Width = this.Columns[i].HeaderStyle.Width;
                        // A hidden column's data cell gets both display:none and Visible false, so
                        // it is not rendered at all. The header cell only gets display:none and
                        // still renders, which is the style PreRender checks when it skips hidden
                        // widths.
                        if (idf.ColVisible == false)
                        {
                            e.Row.Cells[i].Style.Add("display", "none");
                            e.Row.Cells[i].Visible = false;
                        }
                        else
                        {
                            e.Row.Cells[i].Style.Remove("display");
                            e.Row.Cells[i].Visible = true;
                        }

                        #region 数据绑定时格式化
                        // Text columns keep the bound text. The other formats are reparsed and
                        // reformatted with GlobalFormatString: for Money with '#,##0.00', '1234.5'
                        // becomes '1,234.50'. Parsing uses the current culture, and text that does
                        // not parse throws.
                        if (idf.GlobalFormat != GlobalFormatType.Text)
                        {
                            // Empty cells render as "&nbsp;", and that text would fail the parse,
                            // so only real values are reformatted.
                            if (!string.IsNullOrEmpty(e.Row.Cells[i].Text.Trim()) && !e.Row.Cells[i].Text.Trim().Equals("&nbsp;"))
                            {
                                switch (idf.GlobalFormat)
                                {
                                    case GlobalFormatType.Date:
                                        e.Row.Cells[i].Text = DateTime.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        // In a .NET format string '/' stands for the culture's
                                        // date separator and may come out as '-', so a
                                        // 'yyyy/MM/dd' format is turned back to slashes.
                                        if (idf.GlobalFormatString.Trim() == "yyyy/MM/dd")
                                        {
                                            e.Row.Cells[i].Text = e.Row.Cells[i].Text.Replace("-", "/");
                                        }
                                        break;
                                    case GlobalFormatType.DateTime:
                                        e.Row.Cells[i].Text = DateTime.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Quantity:
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Price:
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Money:
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Percent:
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Rate:
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                      
                        #endregion
                        #region 单元格字体设置
                        // Numeric formats are bolded in whichever control holds the value. That is
                        // the TextBox that is the first control of an EditCellField cell, the cell
                        // itself for BoundFieldEx, or the Label that is the second control in the
                        // first inner cell of an EditClickReadonlyCellField's nested table. Date
                        // columns of BoundFieldEx are centred, overriding the item alignment set
                        // above.
                        switch (idf.GlobalFormat)
                        {
                                case GlobalFormatType.Quantity:
                                case GlobalFormatType.Money:
                                case GlobalFormatType.Price:
                                case GlobalFormatType.Percent:
                                case GlobalFormatType.Rate:
                                    {
                                        if (this.Columns[i] is EditCellField)
                                            (e.Row.Cells[i].Controls[0] as TextBox).Font.Bold = true;
                                        if (this.Columns[i] is BoundFieldEx)
                                        {

                                            e.Row.Cells[i].Font.Bold = true;
                                        }
                                        if (this.Columns[i] is EditClickReadonlyCellField)
                                            (((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[0].Controls[1] as Label).Font.Bold = true;
                       
                                 }
                                    break;
                                 case GlobalFormatType.Date:
                                 case GlobalFormatType.DateTime:
                                {
                                    if (this.Columns[i] is BoundFieldEx)
                                    {
                                        e.Row.Cells[i].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                                    }          
                                }
                                    break;
                                default:
                                    break;
                        }
                        #endregion

                        #region 列属性配置


                        // ColFlag 1 marks the row-number column: with CurrentPageIndex 2, PageSize
                        // 10 and RowIndex 4 the cell shows 25. The number appears only for rows
                        // within RowCount (here 24 < RowCount) or in edit mode, so padding rows
                        // stay blank.
                        if (idf.ColFlag == 1)
                        {

                            e.Row.Cells[i].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                            e.Row.Cells[i].Width = 35;
                            e.Row.Cells[i].Font.Bold = true;
                            if (this.CurrentPageIndex * base.PageSize + e.Row.RowIndex < RowCount || IsEidt == true)
                                e.Row.Cells[i].Text = (this.CurrentPageIndex * base.PageSize + e.Row.RowIndex + 1).ToString();


                        }

                        // An EditClickCellField cell holds a TextBox and then a Button. The box is
                        // 25 px narrower than the header, so a 120 px column gives a 95 px box
                        // beside a 20 by 20 button.
                        if (this.Columns[i] is EditClickCellField)
                        {
                            (e.Row.Cells[i].Controls[0] as TextBox).Width = Unit.Parse((Columns[i].HeaderStyle.Width.Value - 25).ToString());
                            (e.Row.Cells[i].Controls[0] as TextBox).Height = this.Columns[i].ItemStyle.Height;
                            (e.Row.Cells[i].Controls[1] as Button).Width = 20;
                            (e.Row.Cells[i].Controls[1] as Button).Height = 20;
                        }
                        // For EditClickReadonlyCellField, Controls[0].Controls[0].Controls[1] is
                        // the second cell of the first row of the nested table, the one holding
                        // the button. ReadOnly hides it; otherwise it is shown as block.
                        if (this.Columns[i] is EditClickReadonlyCellField)
                        {
                            if ((this.Columns[i] as EditClickReadonlyCellField).ReadOnly)
                                ((e.Row.Cells[i].Controls[0].Controls[0].Controls[1] as TableCell)).Style.Add("display", "none");
                            else
                                ((e.Row.Cells[i].Controls[0].Controls[0].Controls[1] as TableCell)).Style.Add("display", "block");
                        }
                        #endregion

                    }
                }
                #endregion

            }

            #endregion
            #region 头部配置
            // Header cells of IDataField columns are centred, sized from HeaderStyle.Width and
            // hidden with display:none only. The row-number column gets a 35 px width and a fixed
            // caption.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                    {
                        break;
                    }
                    IDataField headerCol = this.Columns[i] as IDataField;
                    if (headerCol != null)
                    {
                        

                        if (!string.IsNullOrEmpty(_cssClassHeaderCell))
                        {
                            e.Row.Cells[i].CssClass = _cssClassHeaderCell;
                        }
                        e.Row.Cells[i].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                        e.Row.Cells[i].Width = this.Columns[i].HeaderStyle.Width;
                        if (headerCol.ColVisible == false)
                        {
                            e.Row.Cells[i].Style.Add("display", "none");



                        }
                        else
                            e.Row.Cells[i].Style.Remove("display");
                        if (headerCol.ColFlag == 1)
                        {
                            e.Row.Cells[i].Width = 35;
                            e.Row.Cells[i].Text = "行号";
                        }

                    }

                }

                

            }
            #endregion

            #region 页脚配置
            // The footer's first cell always gets a fixed label, so a sum in column 0 is never
            // shown. Other summed columns show SumDec with GlobalFormatString, or with '0.00' when
            // none is set, and a null SumDec shows '0.00'. SumDec has to be current before
            // binding, for example through DataSumRefresh.
            if (e.Row.RowType == DataControlRowType.Footer && ShowFooter)
            {

                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                    {
                        break;
                    }
                    IDataField footerCol = this.Columns[i] as IDataField;
                    if (footerCol != null)
                    {
                        if (i == 0)
                        {
                            e.Row.Cells[i].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                            e.Row.Cells[i].Width = this.Columns[i].HeaderStyle.Width;
                            e.Row.Cells[i].Text = "合计";
                            e.Row.Cells[i].Font.Bold = true;
                        }
                        else
                        {
                            e.Row.Cells[i].HorizontalAlign = this.Columns[i].ItemStyle.HorizontalAlign;
                            e.Row.Cells[i].Width = this.Columns[i].HeaderStyle.Width;    
                            if (footerCol.IsSum)
                            {
                                if (footerCol.SumDec != null)
                                {
                                    if (string.IsNullOrEmpty(footerCol.GlobalFormatString))
                                    {
                                        e.Row.Cells[i].Text = Convert.ToDecimal(footerCol.SumDec).ToString("0.00");
                                    }
                                    else
                                    {
                                        e.Row.Cells[i].Text = Convert.ToDecimal(footerCol.SumDec).ToString(footerCol.GlobalFormatString);
                                    }
                                }
                                else
                                {
                                    e.Row.Cells[i].Text = "0.00";
                                }
                                e.Row.Cells[i].Font.Bold = true;
                            }
                        }
                        if (footerCol.ColVisible == false)
                        {
                            e.Row.Cells[i].Style.Add("display", "none");
                        }
                        else
                            e.Row.Cells[i].Style.Remove("display");
                    }

                }

            }
            #endregion

            // Called last, so RowDataBound handlers see the formatted cells and attributes.
            base.OnRowDataBound(e);
        }

        /// <summary>
        /// Handles two commands before passing every command on to the base: ExportToExcel, matched
        /// ignoring case, and PageEx from the custom pager.
        /// </summary>
        protected override void OnRowCommand(GridViewCommandEventArgs e)
        {
            if (e.CommandName.ToLower() == "exporttoexcel")
            {

                // Export needs at least one row. The response is replaced by the grid's HTML, sent
                // as an .xls attachment named after the command argument in GB2312 encoding. The
                // control that raised the command is hidden, header buttons become plain text and
                // the pager row is hidden. Response.End stops the request, so for an export
                // nothing after it in this method runs.
                if (this.Rows.Count <= 0) return;
                HttpContext.Current.Response.ClearContent();
                HttpContext.Current.Response.AddHeader("content-disposition", "attachment; filename=" + e.CommandArgument.ToString() + ".xls");
                HttpContext.Current.Response.ContentType = "application/excel";
                HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
                HttpContext.Current.Response.Charset = "GB2312";
                System.IO.StringWriter sw = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter htw = new System.Web.UI.HtmlTextWriter(sw);
                ((Control)e.CommandSource).Visible = false;

                foreach (TableCell cell in this.HeaderRow.Cells)
                {

                    foreach (System.Web.UI.Control ctl in cell.Controls)
                    {
                        // A header control counts as a button when its type implements
                        // IButtonControl, and the control that raised the export is left alone.
                        // Clearing the cell and setting Text keeps the caption without the link.
                        if (ctl.GetType().GetInterface("IButtonControl") != null &&
                            ctl.GetType().GetInterface("IButtonControl").Equals(typeof(IButtonControl)) && !ctl.Equals(e.CommandSource))
                        {
                            cell.Controls.Clear();
                            cell.Text = ((IButtonControl)ctl).Text;

                        }
                    }
                    cell.ForeColor = System.Drawing.Color.Black;
                }

                if (this.BottomPagerRow != null)
                    this.BottomPagerRow.Visible = false;
                this.RenderControl(htw);

                HttpContext.Current.Response.Write(sw.ToString());
                HttpContext.Current.Response.End();

            }


            if (e.CommandName == "PageEx")
            {

                // In edit mode PageDataUpdate can veto the move; a false result leaves
                // CurrentPageIndex and the shown page as they are.
                if (this.IsEidt == true && PageDataUpdate != null)
                {
                    if (!PageDataUpdate(this.DtSource))
                    {
                        return;
                    }
                }

                // The page count comes from RowCount, not from DtSource, and rounds up: RowCount
                // 23 with PageSize 10 gives 3.
                int pageCount = DivRem(this.RowCount, this.PageSize);

                if (System.String.IsNullOrEmpty(e.CommandArgument.ToString()))
                {
                    this.CurrentPageIndex = 0;
                }
                else
                {
                    // First and Last jump to the ends, while Prev and Next step from the current
                    // index. Any other argument is the zero-based index set on a numbered link,
                    // and a non-numeric one makes Convert.ToInt32 throw.
                    switch (e.CommandArgument.ToString())
                    {
                        case "First":
                            this.CurrentPageIndex = 0;
                            break;
                        case "Last":
                            this.CurrentPageIndex = pageCount - 1;
                            break;
                        case "Prev":
                            this.CurrentPageIndex -= 1;
                            break;
                        case "Next":
                            this.CurrentPageIndex += 1;
                            break;
                        default:
                            this.CurrentPageIndex = Convert.ToInt32(e.CommandArgument);
                            break;
                    }
                }
                // The upper bound is clamped first. 'Next' on the last of 3 pages gives 3, which
                // is cut back to 2. With RowCount 0 the count is 0, so the first clamp gives -1
                // and the second brings it to 0.
                if (this.CurrentPageIndex >= pageCount)
                {
                    this.CurrentPageIndex = pageCount - 1;
                }
                if (this.CurrentPageIndex < 0)
                {
                    this.CurrentPageIndex = 0;
                }
                this.DataTableBing();

            }
            // The base raises the RowCommand event for every command, PageEx included, after the
            // rebind above.
            base.OnRowCommand(e);
        }

        /// <summary>
        /// Keeps the last sort column and direction in the Attributes collection, flipping the
        /// direction when the same column is sorted again: Name gives ASC, Name again gives DESC,
        /// then Age gives ASC. The base OnSorting is not called, so the Sorting event is not raised
        /// and nothing here orders DtSource. The rebind starts from the first page.
        /// </summary>
        protected override void OnSorting(GridViewSortEventArgs e)
        {
            string sortExpression = e.SortExpression.ToString();
            string sortDirection = "ASC";
            if (sortExpression == this.Attributes["SortExpression"])
            {
                // This branch runs only after a previous sort stored both entries, so
                // SortDirection is present here.
                sortDirection = this.Attributes["SortDirection"].ToString() == sortDirection ? "DESC" : "ASC";
            }

            this.Attributes["SortExpression"] = sortExpression;
            this.Attributes["SortDirection"] = sortDirection;


            this.CurrentPageIndex = 0;
            this.DataTableBing();
        }

        /// <summary>
        /// Rows are created both on binding and when they are rebuilt from ViewState on postback.
        /// Wiring TextChanged here therefore lets an edited box raise its event on the following
        /// postback. Edit boxes are wired only when CellEdit has a subscriber, the columns are
        /// declared and the grid is visible.
        /// </summary>
        protected override void OnRowCreated(GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow && CellEdit != null &&  this.AutoGenerateColumns == false && this.Visible)
            {
                

                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    DataControlField dataCol = this.Columns[i];
                    if (this.Columns[i] is EditCellField)
                    {
                        TextBox txtEdit = e.Row.Cells[i].Controls[0] as TextBox;
                        // Outside edit mode the box is made transparent and read-only; in edit
                        // mode its TextChanged goes to txtEdit_TextChanged.
                        if (this.IsEidt == false)
                        {
                            txtEdit.BackColor = System.Drawing.Color.Transparent;
                            txtEdit.ReadOnly = true;
                        }
                        else
                        {
                            txtEdit.TextChanged += new EventHandler(txtEdit_TextChanged);
                        }
                    }
                    else if (this.Columns[i] is EditClickCellField)
                    {
                        TextBox txtStudy = e.Row.Cells[i].Controls[0] as TextBox;//赋值
                        Button btnStudey = e.Row.Cells[i].Controls[1] as Button;
                        if (this.IsEidt == false)
                        {
                            txtStudy.BackColor = System.Drawing.Color.Transparent;
                            txtStudy.ReadOnly = true;
                            // A read-only EditClickCellField box keeps right alignment through an
                            // inline style, and its pick button is hidden.
                            if (Columns[i].ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                            {
                                txtStudy.Style.Add("text-align", "right");
                            }
                            btnStudey.Visible = false;

                        }
                        else
                        {
                            txtStudy.TextChanged += new EventHandler(txtEdit_TextChanged);

                        }
                    }
                    else if (this.Columns[i] is EditClickReadonlyCellField)
                    {
                        // The EditClickReadonlyCellField layout is a nested table whose first row
                        // holds the TextBox in cell 0 and the button in cell 1. Outside edit mode
                        // the button and its cell are hidden. This column type gets no TextChanged
                        // wiring here.
                        TextBox txtStudy = ((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[0].Controls[0] as TextBox;//赋值
                        Button btnStudey = ((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[1].Controls[0] as Button;
                        txtStudy.BackColor = System.Drawing.Color.Transparent;
                        if (this.IsEidt == false)
                        {
                            btnStudey.Visible = false;
                            btnStudey.Parent.Visible = false;
                        }
                    }
                    else if (this.Columns[i] is CheckCellField)
                    {
                        CheckBox ckbBox = e.Row.Cells[i].Controls[0] as CheckBox;
                    }

                }

            }
            // Pager rows are rebuilt on every creation, postback included, so the PageEx links and
            // the Go button exist when their events are raised.
            if (e.Row.RowType == DataControlRowType.Pager)
            {
                this.PagingRowReset(e.Row);

            }
            base.OnRowCreated(e);
        }

        /// <summary>
        /// Runs on postback for an edited box. It finds the cell, row and column, writes the new
        /// value into the matching DtSource row, and lets CellEdit accept, stop or cancel. It then
        /// commits and redraws the row through RefreshRow. The box's parent must be a
        /// DataControlFieldCell inside a GridViewRow.
        /// </summary>
        protected void txtEdit_TextChanged(object sender, EventArgs e)
        {
            if (sender == null) return;

            TextBox txtEdit = sender as TextBox;
            DataControlFieldCell cell = null;
            if (txtEdit.Parent is DataControlFieldCell)
            {
                cell = txtEdit.Parent as DataControlFieldCell;
            }
            GridViewRow curRow = cell.Parent as GridViewRow;
            // The column index is the cell's position in its row, matched to Columns by position
            // as elsewhere.
            int colIndex = curRow.Cells.GetCellIndex(cell);
            IDataField dataCol = this.Columns[colIndex] as IDataField;

            if (dataCol == null || curRow == null) return;
            if (this.DtSource == null) return;
            DataRow curDr = null;
            // Grid row indexes map straight to DtSource rows; for an index past the table, a new
            // detached row is made and is not added to the table.
            if (this.DtSource.Rows.Count > curRow.RowIndex)
                curDr = DtSource.Rows[curRow.RowIndex];
            else
                curDr = DtSource.NewRow();
            // The copy holds the values from before this edit, and RefreshRow uses it to shift the
            // footer sums by the difference.
            DataRow backupRow = GetBackUpRow(curDr);

            // The old cell value is handed to CellEdit as the previous value.
            object backValue = curDr[dataCol.ColName];
            if (this.Columns[colIndex] is EditClickReadonlyCellField)
            {
                EditClickReadonlyCellField eclCell = this.Columns[colIndex] as EditClickReadonlyCellField;
                // The box text must be 'value,text': 'P01,Widget' stores P01 in DataValueField and
                // Widget in DataTextField. When both fields name the same column, only the first
                // part is stored.
                string[] vtArry = txtEdit.Text.Split(',');
                if (eclCell.DataValueField == eclCell.DataTextField)
                {
                    curDr[eclCell.DataValueField] = vtArry[0];
                }
                else
                {
                    curDr[eclCell.DataValueField] = vtArry[0];
                    curDr[eclCell.DataTextField] = vtArry[1];
                }
            }
            else
            {
                // Other columns normalise the text before storing it. A parsable date is
                // reformatted and anything else becomes empty. Numeric formats turn unparsable
                // input into 0, so 'abc' under '0.00' becomes '0.00'.
                switch (dataCol.GlobalFormat)
                {
                    case GlobalFormatType.Date:
                        {
                            DateTime compDateTime = System.DateTime.Now;
                            if (DateTime.TryParse(txtEdit.Text, out compDateTime))
                            {
                                txtEdit.Text = DateTime.Parse(txtEdit.Text).ToString(dataCol.GlobalFormatString);
                            }
                            else
                            {
                                txtEdit.Text = string.Empty;
                            }
                            if (dataCol.GlobalFormatString.Trim() == "yyyy/MM/dd")
                            {
                                txtEdit.Text = txtEdit.Text.Replace("-", "/");
                            }
                            break;
                        }
                    case GlobalFormatType.DateTime: { DateTime dtValue; txtEdit.Text = DateTime.TryParse(txtEdit.Text.Trim(), out dtValue) ? dtValue.ToString(dataCol.GlobalFormatString) : string.Empty; break; }
                    case GlobalFormatType.Quantity:
                    case GlobalFormatType.Money:
                    case GlobalFormatType.Price:
                    case GlobalFormatType.Percent:
                    case GlobalFormatType.Rate:
                        {
                            decimal decImput = 0;
                            txtEdit.Text = (decimal.TryParse(txtEdit.Text.Trim(), out decImput) ? decImput : decImput).ToString(dataCol.GlobalFormatString);
                            break;
                        }
                    default: break;
                }
                // A value the column's type cannot take is dropped without error, and the row
                // keeps its previous value.
                try
                {
                    curDr[dataCol.ColName] = txtEdit.Text;
                }
                catch { }



            }
            // The arguments carry the row and column index, the column name, the old value and the
            // already-updated row, so a handler can inspect or change it.
            GridViewCellEventArgs bindCellEvents = new GridViewCellEventArgs(curRow.RowIndex, colIndex, dataCol.ColName, backValue, curDr);
            CellEdit(this, bindCellEvents);
            // BreakNow ends processing with the value already in the row, and skips EndEdit,
            // RefreshRow and IsChange.
            if (bindCellEvents.BreakNow)
            {
                return;
            }
            // Cancel restores the box and the row from ToolTip, which RefreshRow sets to the last
            // shown value. Errors while restoring are ignored.
            if (bindCellEvents.Cancel)
            {
                try
                {
                    txtEdit.Text = txtEdit.ToolTip;
                    curDr[dataCol.ColName] = txtEdit.ToolTip;
                    curDr.EndEdit();
                }
                catch { }
                return;
            }
            // Commits, redraws this row and its footer sums from DtSource, marks the grid as
            // changed and returns focus to the box.
            curDr.EndEdit();
            RefreshRow(backupRow, curRow.RowIndex);
            IsChange = true;

            txtEdit.Focus();
        }

        /// <summary>
        /// Handler for a page dropdown whose selected index is the page index. If PageDataUpdate
        /// refuses, the dropdown goes back to the current page, so the lines after it rebind that
        /// same page.
        /// </summary>
        public void dplIndex_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            DropDownList dpl = (DropDownList)sender;
            if (dpl.SelectedIndex == this.CurrentPageIndex) return;
            if (this.IsEidt == true && PageDataUpdate != null)
            {
                if (!PageDataUpdate(this.DtSource))
                {
                    dpl.SelectedIndex = this.CurrentPageIndex;
                }
            }
            this.CurrentPageIndex = dpl.SelectedIndex;
            this.DataTableBing();
        }

        /// <summary>
        /// Binds a blank page without touching DtSource or Bind: one column per distinct ColName
        /// and PageSize empty rows. Every column is cast to IDataField, so one that does not
        /// implement it throws InvalidCastException. The row-number column gets a 40 px width and
        /// its caption.
        /// </summary>
        public void ResetEmptyData()
        {
            DataTable dt = new DataTable();

            foreach (DataControlField dc in this.Columns)
            {
                dc.Visible = true;
                IDataField idf = (IDataField)dc;
                if (idf.ColFlag == 1)
                {
                    dc.HeaderStyle.Width = 40;
                    dc.HeaderText = "行号";
                }
                if (!dt.Columns.Contains(idf.ColName))
                    dt.Columns.Add(idf.ColName);
            }
            for (int i = 0; i < PageSize; i++)
                dt.Rows.Add(dt.NewRow());
            this.DataSource = dt;
            this.DataBind();
        }

        /// <summary>
        /// Lists the visible columns as caption and column-name pairs, starting at index 1, which
        /// leaves out the first column. Each column is expected to implement IDataField.
        /// </summary>
        public IList<FiltrateWhereModel> GetHeadRow()
        {
            IList<FiltrateWhereModel> result = new List<FiltrateWhereModel>();
            //去掉了行号
            for (int i = 1; i < this.Columns.Count; i++)
            {
                IDataField idf = this.Columns[i] as IDataField;
                if (idf.ColVisible)
                {
                    FiltrateWhereModel m = new FiltrateWhereModel();
                    m.Text = this.Columns[i].HeaderText;
                    m.Value = idf.ColName;
                    result.Add(m);
                }
            }
            return result;

        }

        /// <summary>
        /// Clone copies only the schema, so the backup is a detached row in a new table holding the
        /// same values. Assigning new values to the source row later does not change it: a row with
        /// Qty 5 backs up as Qty 5 and stays 5.
        /// </summary>
        public DataRow GetBackUpRow(DataRow curRow)
        {
            DataTable backupDtb = curRow.Table.Clone();
            DataRow backupRow = backupDtb.NewRow();
            foreach (DataColumn bcol in backupDtb.Columns)
            {
                backupRow[bcol.ColumnName] = curRow[bcol.ColumnName];
            }
            return backupRow;
        }

        /// <summary>
        /// Returns the first declared column whose ColName matches ignoring case, or null when none
        /// does. Each column is cast to IDataField, so other column types throw.
        /// </summary>
        public DataControlField GetColumn(string colName)
        {
            foreach (DataControlField dc in this.Columns)
            {
                IDataField idf = (IDataField)dc;
                if (idf.ColName.ToLower() == colName.ToLower())
                {
                    return dc;
                }
            }
            return null;
        }

        /// <summary>
        /// Same case-insensitive match as GetColumn, but returns the column's position, or -1.
        /// </summary>
        public int GetColIndex(string colName)
        {
            for (int i = 0; i < this.Columns.Count; i++)
            {
                IDataField idf = (IDataField)this.Columns[i];
                if (idf.ColName.ToLower() == colName.ToLower())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Redraws one grid row from DtSource without rebinding, writing formatted values into each
        /// column's control and updating running totals. Columns whose ColName is not in DtSource
        /// are skipped. A summed column's total moves by new minus old, with null or unparsable
        /// values counting as 0: SumDec 100, old 20 and new 35 give 115. The footer cell is then
        /// reformatted, except in column 0.
        /// </summary>
        private void RefreshRow(DataRow oldRow, int rowIndex)
        {
            object v = null;
            DataRow curDr = DtSource.Rows[rowIndex];
            for (int i = 0; i < this.Rows[rowIndex].Cells.Count; i++)
            {
                IDataField idf = this.Columns[i] as IDataField;
                if (idf != null && DtSource.Columns.Contains(idf.ColName))
                {
                    v = curDr[idf.ColName];
                    if (this.Columns[i] is EditCellField)
                    {
                        EditCellField eCell = this.Columns[i] as EditCellField;
                        TextBox txtEdit = this.Rows[rowIndex].Cells[i].Controls[0] as TextBox;
                        // Null-like text and "&nbsp;" skip formatting and are written back
                        // trimmed.
                        if (!string.IsNullOrEmpty(v.ToString().Trim()) && !v.ToString().Trim().Equals("&nbsp;"))
                        {
                            // Percent has no case here and falls to the default, leaving the box
                            // text as it is.
                            switch (idf.GlobalFormat)
                            {
                                case GlobalFormatType.Text:
                                    if (!string.IsNullOrEmpty(eCell.DataFormatString))
                                    {
                                        // A right-aligned Text column with a DataFormatString is
                                        // shown as a number with two decimals, so '12.5' gives
                                        // '12.50'; other alignments use the format string.
                                        if (eCell.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                                        {
                                            txtEdit.Text = decimal.Parse(v.ToString().Trim()).ToString("0.00");
                                        }
                                        else
                                        {
                                            txtEdit.Text = string.Format(eCell.DataFormatString, v);
                                        }
                                    }
                                    else
                                    {
                                        txtEdit.Text = v.ToString().Trim();
                                    }
                                    break;
                                case GlobalFormatType.Date:
                                    try
                                    {
                                        txtEdit.Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    }
                                    catch
                                    {
                                        txtEdit.Text = string.Empty;
                                    }
                                    break;
                                case GlobalFormatType.DateTime:
                                    txtEdit.Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    break;
                                case GlobalFormatType.Quantity:
                                    {
                                        txtEdit.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Price:
                                    {
                                        txtEdit.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Money:
                                    {
                                        txtEdit.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Rate:
                                    {
                                        txtEdit.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else
                            txtEdit.Text = v.ToString().Trim();
                        // ToolTip holds the displayed value. It renders as the title that
                        // CheckTextEdit compares against, and it is what Cancel restores.
                        txtEdit.ToolTip = txtEdit.Text.Trim();

                        if (idf.IsSum)
                        {
                            // An empty box in a summed column is shown as 0.00.
                            if (string.IsNullOrEmpty(txtEdit.Text))
                            {
                                txtEdit.Text = "0.00";
                            }
                            if (idf.IsSum)
                            {
                                idf.SumDec = idf.SumDec + TryToDec(v, 0) - TryToDec(oldRow[idf.ColName], 0);
                                if (i != 0)
                                {
                                    if (string.IsNullOrEmpty(idf.GlobalFormatString))
                                    {
                                        FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString("0.00");

                                    }
                                    else
                                    {
                                        FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString(idf.GlobalFormatString);
                                    }
                                }
                            }
                        }
                    }
                    else if (this.Columns[i] is BoundFieldEx)
                    {
                        // BoundFieldEx cells get the formatted text directly; as above, Percent
                        // keeps the cell's current text.
                        BoundFieldEx bound = this.Columns[i] as BoundFieldEx;
                        if (!string.IsNullOrEmpty(v.ToString().Trim()) && !v.ToString().Trim().Equals("&nbsp;"))
                        {
                            switch (idf.GlobalFormat)
                            {
                                case GlobalFormatType.Text:
                                    if (string.IsNullOrEmpty(bound.DataFormatString))
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = v.ToString().Trim();
                                    }
                                    else
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = string.Format(bound.DataFormatString, v);
                                    }
                                    break;
                                case GlobalFormatType.Date:
                                    this.Rows[rowIndex].Cells[i].Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    break;
                                case GlobalFormatType.DateTime:
                                    this.Rows[rowIndex].Cells[i].Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    break;
                                case GlobalFormatType.Quantity:
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Price:
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Money:
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Rate:
                                    {
                                        this.Rows[rowIndex].Cells[i].Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else
                            this.Rows[rowIndex].Cells[i].Text = v.ToString().Trim();

                        if (idf.IsSum)
                        {
                            idf.SumDec = idf.SumDec + TryToDec(v, 0) - TryToDec(oldRow[idf.ColName], 0);
                            if (i != 0)
                            {
                                if (string.IsNullOrEmpty(idf.GlobalFormatString))
                                {
                                    FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString("0.00");

                                }
                                else
                                {
                                    FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString(idf.GlobalFormatString);

                                }
                            }
                        }
                    }
                    else if (this.Columns[i] is CheckCellField)
                    {
                        // The stored value is compared with TrueString using object.Equals. Only a
                        // string value equal to it checks the box, and a bool or number column
                        // never matches.
                        CheckCellField ccf = this.Columns[i] as CheckCellField;
                        CheckBox ckbBox = this.Rows[rowIndex].Cells[i].Controls[0] as CheckBox;
                        if (v.Equals(ccf.TrueString))
                        {
                            ckbBox.Checked = true;
                        }
                        else
                        {
                            ckbBox.Checked = false;
                        }

                    }
                    else if (this.Columns[i] is EditClickCellField)
                    {
                        // EditClickCellField redraws only its TextBox and tooltip; this column
                        // type adds nothing to sums here.
                        EditClickCellField eCell = this.Columns[i] as EditClickCellField;
                        TextBox txtStudy = (this.Rows[rowIndex].Cells[i].Controls[0] as TextBox);
                        Button btnStudy = (this.Rows[rowIndex].Cells[i].Controls[1] as Button);
                        if (!string.IsNullOrEmpty(v.ToString().Trim()) && !v.ToString().Trim().Equals("&nbsp;"))
                        {
                            switch (idf.GlobalFormat)
                            {
                                case GlobalFormatType.Text:
                                    if (string.IsNullOrEmpty(eCell.DataFormatString))
                                    {
                                        txtStudy.Text = v.ToString();
                                    }
                                    else
                                    {
                                        txtStudy.Text = string.Format(eCell.DataFormatString, v);
                                    }
                                    break;
                                case GlobalFormatType.Date:
                                    txtStudy.Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    break;
                                case GlobalFormatType.DateTime:
                                    txtStudy.Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                    break;
                                case GlobalFormatType.Quantity:
                                    {
                                        txtStudy.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Price:
                                    {
                                        txtStudy.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Money:
                                    {
                                        txtStudy.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Rate:
                                    {
                                        txtStudy.Text = decimal.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else
                            txtStudy.Text = v.ToString().Trim();
                        txtStudy.ToolTip = txtStudy.Text;

                    }
                    else if (this.Columns[i] is EditClickReadonlyCellField)
                    {
                        EditClickReadonlyCellField eCell = this.Columns[i] as EditClickReadonlyCellField;
                        // The value and text come from the row's DataValueField and DataTextField
                        // rather than ColName, except that DateTime reads the value from ColName.
                        TextBox txtStudy = ((Table)this.Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[0].Controls[0] as TextBox;//赋值
                        Label lbStudy = ((Table)this.Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[0].Controls[1] as Label;
                        Button btnStudy = ((Table)this.Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[1].Controls[0] as Button;

                        if (!string.IsNullOrEmpty(v.ToString().Trim()) && !v.ToString().Trim().Equals("&nbsp;"))
                        {
                            decimal decTmp = 0;
                            switch (idf.GlobalFormat)
                            {
                                case GlobalFormatType.Text:
                                    {
                                        // Right-aligned Text columns show both parts with two
                                        // decimals, and unparsable ones as 0.00.
                                        if (eCell.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                                        {
                                            decTmp = 0;
                                            txtStudy.Text = TryToDec(curDr[eCell.DataValueField].ToString(), decTmp).ToString("f2");
                                            decTmp = 0;
                                            lbStudy.Text = TryToDec(curDr[eCell.DataTextField].ToString(), decTmp).ToString("f2");
                                        }
                                        else
                                        {
                                            txtStudy.Text = curDr[eCell.DataValueField].ToString().Trim();
                                            lbStudy.Text = curDr[eCell.DataTextField].ToString().Trim();
                                        }
                                    }
                                    break;
                                case GlobalFormatType.Date:
                                    {
                                        txtStudy.Text = DateTime.Parse(curDr[eCell.DataValueField].ToString()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = DateTime.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);

                                        break;
                                    }
                                case GlobalFormatType.DateTime:
                                    {
                                        txtStudy.Text = DateTime.Parse(v.ToString().Trim()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = DateTime.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Quantity:
                                    {
                                        txtStudy.Text = decimal.Parse(curDr[eCell.DataValueField].ToString()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = decimal.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Price:
                                    {
                                        txtStudy.Text = decimal.Parse(curDr[eCell.DataValueField].ToString()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = decimal.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Money:
                                    {
                                        txtStudy.Text = decimal.Parse(curDr[eCell.DataValueField].ToString()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = decimal.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                case GlobalFormatType.Rate:
                                    {
                                        txtStudy.Text = decimal.Parse(curDr[eCell.DataValueField].ToString()).ToString(idf.GlobalFormatString);
                                        lbStudy.Text = decimal.Parse(curDr[eCell.DataTextField].ToString()).ToString(idf.GlobalFormatString);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // An empty ColName value shows the raw value and text fields
                            // unformatted.
                            txtStudy.Text = curDr[eCell.DataValueField].ToString();
                            lbStudy.Text = curDr[eCell.DataTextField].ToString();
                        }
                        txtStudy.ToolTip = txtStudy.Text;
                        lbStudy.ToolTip = lbStudy.Text;
                        if (string.IsNullOrEmpty(lbStudy.Text))
                        {
                            // An empty label gets "&nbsp;" so the cell keeps its height. The
                            // tooltip set above stays empty.
                            lbStudy.Text = "&nbsp;";
                        }
                        if (idf.IsSum)
                        {
                            idf.SumDec = idf.SumDec + TryToDec(v, 0) - TryToDec(oldRow[idf.ColName], 0);
                            if (i != 0)
                            {
                                if (string.IsNullOrEmpty(idf.GlobalFormatString))
                                {
                                    FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString("0.00");

                                }
                                else
                                {
                                    FooterRow.Cells[i].Text = Convert.ToDecimal(idf.SumDec).ToString(idf.GlobalFormatString);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 小功能函数

        /// <summary>
        /// 计算页数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int DivRem(int a, int b)
        {
            // Rounds the division up: 23 and 10 give 2 remainder 3, hence 3, while 20 and 10 give
            // 2. A zero divisor makes Math.DivRem throw DivideByZeroException.
            int result = 0;
            int remResult = 0;
            result = System.Math.DivRem(a, b, out remResult);
            if (remResult > 0)
            {
                result++;
            }
            return result;
        }
        /// <summary>
        /// 转换Decimal类型
        /// </summary>
        /// <param name="strDec"></param>
        /// <returns></returns>
        public bool TryToDec(string strDec)
        {
            // Reports only whether the text parses; the parsed number is discarded.
            decimal decDef = new decimal(0);
            if (decimal.TryParse(strDec, out decDef))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null and DBNull give the default. Other values are parsed from ToString in the current
        /// culture, so 12.5 gives 12.5 and 'x' gives the default.
        /// </summary>
        public decimal TryToDec(object obj, decimal decDef)
        {

            decimal decReturn = new decimal(0);
            if (obj == null || obj == DBNull.Value)
            {
                return decDef;
            }
            else
            {
                if (decimal.TryParse(obj.ToString(), out decReturn))
                {
                    return decReturn;
                }
                else
                {
                    return decDef;
                }
            }


        }


        #endregion

        /// <summary>
        /// Replaces the pager row's cells with a single cell. It holds the total count, the page
        /// count, first and previous links, a window of numbered links, next and last links, and,
        /// outside edit mode, a Go box. All links raise PageEx, which OnRowCommand handles.
        /// </summary>
        public void PagingRowReset(GridViewRow pagerRow)
        {
            if (pagerRow == null) return;
            LinkButton lnkbtnFirst = new LinkButton();
            LinkButton lnkbtnPrev = new LinkButton();
            LinkButton lnkbtnNext = new LinkButton();
            LinkButton lnkbtnLast = new LinkButton();
            Button btnGo = new Button();
            // The Go box is created once per control instance and reused, so btnPageGo_Click reads
            // the same box that is added here.
            if (_txtPageGo == null)
                _txtPageGo = new TextBox();
            // A fixed ID keeps the Go button's postback target the same across requests.
            btnGo.ID = "pageGo";

            TableCell tcLeft = new TableCell();
            tcLeft.Height = new Unit(28);
            tcLeft.HorizontalAlign = HorizontalAlign.Left;
            tcLeft.VerticalAlign = VerticalAlign.Middle;
            pagerRow.Controls.Clear();
            int pageCounts = this.DivRem(this.RowCount, this.PageSize);
            // An empty grid still shows one page.
            if (pageCounts == 0)
            {
                pageCounts = 1;
            }
            // In edit mode the current page may lie past the counted ones, so the count is raised
            // to include it: page index 3 with 3 counted pages gives 4.
            if (IsEidt == true && this.CurrentPageIndex + 1 > pageCounts)
            {
                pageCounts = this.CurrentPageIndex + 1;
            }
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"));
            tcLeft.Controls.Add(new LiteralControl("共&nbsp;"));
            tcLeft.Controls.Add(new LiteralControl(this.RowCount.ToString()));
            tcLeft.Controls.Add(new LiteralControl("&nbsp;条"));
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));

            tcLeft.Controls.Add(new LiteralControl("&nbsp;"));
            tcLeft.Controls.Add(new LiteralControl(pageCounts.ToString()));
            tcLeft.Controls.Add(new LiteralControl("&nbsp;页&nbsp;&nbsp;&nbsp;"));
            lnkbtnFirst.Text = "首页";
            lnkbtnFirst.CommandName = "PageEx";
            lnkbtnFirst.CommandArgument = "First";
            lnkbtnFirst.Font.Underline = false;
            lnkbtnFirst.ToolTip = "首页";
            lnkbtnPrev.Text = "上一页";
            lnkbtnPrev.CommandName = "PageEx";
            lnkbtnPrev.CommandArgument = "Prev";
            lnkbtnPrev.Font.Underline = false;
            lnkbtnPrev.ToolTip = "上一页";
            lnkbtnNext.Text = "下一页";
            lnkbtnNext.CommandName = "PageEx";
            lnkbtnNext.CommandArgument = "Next";
            lnkbtnNext.Font.Underline = false;
            lnkbtnNext.ToolTip = "下一页";
            lnkbtnLast.Text = "尾页";
            lnkbtnLast.CommandName = "PageEx";
            lnkbtnLast.CommandArgument = "Last";
            lnkbtnLast.Font.Underline = false;
            lnkbtnLast.ToolTip = "尾页";

            if (this.PageButtenClick != string.Empty)
            {
                lnkbtnFirst.Attributes.Add("onclick", PageButtenClick);
                lnkbtnPrev.Attributes.Add("onclick", PageButtenClick);
                lnkbtnNext.Attributes.Add("onclick", PageButtenClick);
                lnkbtnLast.Attributes.Add("onclick", PageButtenClick);
            }
            // First and previous are disabled on the first page.
            if (this.CurrentPageIndex <= 0)
            {
                lnkbtnFirst.Enabled = lnkbtnPrev.Enabled = false;
            }
            else
            {
                lnkbtnFirst.Enabled = lnkbtnPrev.Enabled = true;
            }
            tcLeft.Controls.Add(lnkbtnFirst);
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            tcLeft.Controls.Add(lnkbtnPrev);
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            // The window shows aGt pages after the current one and left pages before it, one fewer
            // before when the button count is even. With 5 buttons and 10 pages, index 0 shows
            // pages 1-5, index 5 shows 4-8 and index 9 shows 6-10; near either end the window
            // stretches to keep five links.
            int aGt = PagerSettings.PageButtonCount / 2;
            int left = PagerSettings.PageButtonCount % 2 == 0 ? aGt - 1 : aGt;
            for (int i = 0; i < pageCounts; i++)
            {
                // When there are no more pages than buttons, all are listed. Otherwise a page
                // shows when it is within left pages before the current one or among the last
                // PageButtonCount pages, and also within aGt pages after it or among the first
                // PageButtonCount pages.
                if (pageCounts <= this.PagerSettings.PageButtonCount || ((i >= this.CurrentPageIndex - left || (pageCounts - 1) - i <= (PagerSettings.PageButtonCount - 1)) && (i <= this.CurrentPageIndex + aGt || i <= (PagerSettings.PageButtonCount - 1))))
                {


                    // The current page is rendered as red bold text, not as a link.
                    if (i == CurrentPageIndex)
                    {
                        tcLeft.Controls.Add(new LiteralControl("<span style='color:red;font-weight:bold'>" + (i + 1).ToString() + @"</span>"));
                    }
                    else
                    {
                        LinkButton lnkbtnI = new LinkButton();
                        lnkbtnI.Text = (i + 1).ToString();
                        lnkbtnI.CommandName = "PageEx";
                        // The argument is the zero-based index that the default case in
                        // OnRowCommand converts.
                        lnkbtnI.CommandArgument = i.ToString();
                        if (this.PageButtenClick != string.Empty)
                        {
                            lnkbtnI.Attributes.Add("onclick", PageButtenClick);
                        }
                        tcLeft.Controls.Add(lnkbtnI);
                    }
                    tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                }
            }
            // Next and last are disabled on the last page, or when the current index lies past it.
            if (this.CurrentPageIndex >= pageCounts - 1)
            {
                lnkbtnNext.Enabled = lnkbtnLast.Enabled = false;

            }
            else
            {
                lnkbtnNext.Enabled = lnkbtnLast.Enabled = true;
            }
            tcLeft.Controls.Add(lnkbtnNext);
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            tcLeft.Controls.Add(lnkbtnLast);
            tcLeft.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            // The Go box is offered only outside edit mode, where paging does not go through
            // PageDataUpdate.
            if (IsEidt == false)
            {
                tcLeft.Controls.Add(new LiteralControl("&nbsp;第&nbsp;"));
                _txtPageGo.Width = Unit.Pixel(35);
                _txtPageGo.Height = Unit.Pixel(15);
                _txtPageGo.Font.Size = tcLeft.Font.Size;
                tcLeft.Controls.Add(_txtPageGo);
                tcLeft.Controls.Add(new LiteralControl("&nbsp;页&nbsp;&nbsp;"));
                btnGo.Text = "GO";
                // Pressing Enter while the button has focus clicks it.
                btnGo.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                btnGo.Click += new EventHandler(btnPageGo_Click);
                btnGo.Width = 34;
                btnGo.Height = 25;
                tcLeft.Controls.Add(btnGo);
            }
            // The single pager cell spans all columns: the declared ones, plus the DataTable's
            // columns when columns are generated.
            if (this.AutoGenerateColumns)
            {
                if (DtSource != null)
                {
                    tcLeft.ColumnSpan = Columns.Count + DtSource.Columns.Count;
                }
            }
            else
            {
                tcLeft.ColumnSpan = Columns.Count;
            }
            pagerRow.Controls.Add(tcLeft);
        }

        TextBox _txtPageGo = null;

        /// <summary>
        /// Takes a 1-based page number from the box, so '3' goes to index 2. Empty, non-numeric,
        /// current or out-of-range input is ignored without clamping. Unlike PageEx, no
        /// PageDataUpdate check runs, since the box is not shown in edit mode.
        /// </summary>
        private void btnPageGo_Click(object sender, EventArgs e)
        {
            if (_txtPageGo.Text == string.Empty)
            {
                return;
            }
            int curIndex = 0;
            if (!int.TryParse(_txtPageGo.Text.Trim(), out curIndex))
            {
                return;
            }
            curIndex--;
            if (curIndex == this.CurrentPageIndex)
            {
                return;
            }
            int pagessum = this.DivRem(this.RowCount, this.PageSize);
            if (curIndex >= 0 && curIndex < pagessum)
            {
                this.CurrentPageIndex = curIndex;
                this.DataTableBing();
            }

        }

        /// <summary>
        /// Recomputes each summed column's total over the whole DtSource with DataTable.Compute;
        /// this is the baseline that the footer shows and RefreshRow adjusts. Values 10, 20 and
        /// null sum to 30. An all-null column yields DBNull, whose conversion throws and is caught
        /// as 0, and so is a column that Sum cannot add. Each column is cast to IDataField.
        /// </summary>
        public void DataSumRefresh()
        {
            foreach (IDataField idf in this.Columns)
            {
                if (idf != null && idf.IsSum)
                {
                    try
                    {
                        idf.SumDec = Convert.ToDecimal(DtSource.Compute("Sum(" + idf.ColName + ")", ""));
                    }
                    catch
                    {
                        idf.SumDec = new decimal(0);
                    }

                }
            }
        }
        /// <summary>
        /// Numbers posted in the yy_SmartGridViewAlpha_x and yy_SmartGridViewAlpha_y form fields,
        /// kept for the current request only.
        /// </summary>
        int _yy_SmartGridViewAlpha_x = 0;
            int _yy_SmartGridViewAlpha_y = 0;
            #region IPostBackDataHandler 成员
          /// <summary>
          /// Left empty. It is called only when LoadPostData returns true, which never happens
          /// here.
          /// </summary>
          void IPostBackDataHandler.RaisePostDataChangedEvent()
          {
            }

            /// <summary>
            /// Reads the two posted values: a missing or empty field gives 0, and a non-numeric one
            /// throws FormatException. Returns false, so no change event follows.
            /// </summary>
            bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
            {
                _yy_SmartGridViewAlpha_x = string.IsNullOrEmpty(postCollection["yy_SmartGridViewAlpha_x"]) ? 0 : System.Convert.ToInt32(postCollection["yy_SmartGridViewAlpha_x"]);
                _yy_SmartGridViewAlpha_y = string.IsNullOrEmpty(postCollection["yy_SmartGridViewAlpha_y"]) ? 0 : System.Convert.ToInt32(postCollection["yy_SmartGridViewAlpha_y"]);
                return false;
            }
            #endregion
    }
}
