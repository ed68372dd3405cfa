/*
 * Extends the ASP.NET GridView with client-side row highlighting and click hooks, a hand-built
 * pager, per-column formatting driven by IDataField settings, in-place cell editing and footer
 * totals. Data comes from a Bind event handler into DtSource, a DataTable kept in view state.
 * DataTableBing pads that table with blank rows and binds it. OnRowCreated attaches TextChanged
 * handlers to the edit controls. txtEdit_TextChanged writes the new text into the DtSource row at
 * the same index, raises CellEdit and, when the edit is accepted, calls RefreshRow to redraw that
 * row and shift the column sums. Pager links post PageEx commands, and OnRowCommand turns these
 * into a new CurrentPageIndex before rebinding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using EVMETOR.WebControl;


namespace EVMETOR.WebControlNew
{
    #region 列表

    /// <summary>
    /// Designer markup used when the control is dropped from the toolbox. Implementing
    /// IPostBackDataHandler lets LoadPostData read the two posted yy_SmartGridViewAlpha values.
    /// </summary>
    [ToolboxData("<{0}:GridViewEx runat='server'></{0}:GridViewEx>")]
    public class GridViewEx :GridView,IPostBackDataHandler
    {
        #region 属性

        /// <summary>
        /// A non-empty value is the switch for most of GridViewEx_PreRender: the shared script, the
        /// root header script and the header width pass all sit inside its check. OnRowDataBound
        /// also uses it to decide whether data rows get mouse handlers.
        /// </summary>
        private string _cssClassMouseOver;
        /// <summary>
        /// 鼠标经过的样式 CSS 类名
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("鼠标经过的样式 CSS 类名")]
        [Category("扩展")]
        public virtual string CssClassMouseOver
        {
            get
            {
                return this._cssClassMouseOver;
            }
            set
            {
                this._cssClassMouseOver = value;
            }
        }

        /// <summary>
        /// Emitted only in the onmouseout handler, and only when CssClassMouseOver is also set.
        /// Both generated mouse handlers pass false as the third argument of yy_ChangeRowClassName,
        /// and that script changes the class only when the argument is true.
        /// </summary>
        private string _cssClassMouseOut;
        /// <summary>
        /// 鼠标离开的样式 CSS 类名
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("鼠标离开的样式 CSS 类名")]
        [Category("扩展")]
        public virtual string CssClassMouseOut
        {
            get
            {
                return this._cssClassMouseOut;
            }
            set
            {
                this._cssClassMouseOut = value;
            }
        }

        /// <summary>
        /// Read only inside the CssClassMouseOver branch of GridViewEx_PreRender, so setting it
        /// alone registers nothing.
        /// </summary>
        private bool _isRootHeader = false;
        /// <summary>
        /// 是否固定列表头 默认false
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("是否固定列表头 默认false")]
        [Category("扩展")]
        public virtual bool IsRootHeader
        {
            get
            {
                return _isRootHeader;
            }
            set
            {
                _isRootHeader = value;
            }
        }

        /// <summary>
        /// When false, OnRowDataBound returns before calling base. Neither the formatting nor the
        /// RowDataBound event handlers then run for any row.
        /// </summary>
        private bool _raiseRowDataBound = true;
        /// <summary>
        /// 是否执行行操作
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("是否执行行操作")]
        [Category("扩展")]
        public virtual bool RaiseRowDataBound
        {
            get
            {
                return _raiseRowDataBound;
            }
            set
            {
                _raiseRowDataBound = value;
            }
        }

        /// <summary>
        /// Only decides whether OnRowCreated attaches txtEdit_TextChanged to edit text boxes in
        /// edit mode. This class does not set the text boxes' own AutoPostBack.
        /// </summary>
        private bool _autoPostBack = false;
        /// <summary>
        /// 是否自动回发
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("是否自动回发")]
        [Category("扩展")]
        public virtual bool AutoPostBack
        {
            get
            {
                return _autoPostBack;
            }
            set
            {
                _autoPostBack = value;
            }
        } 

        private string _deleteFlagColName = string.Empty;
        /// <summary>
        /// 设置删除标记的列名
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("设置删除标记的列名")]
        [Category("扩展")]
        public virtual string DeleteFlagColName
        {
            get
            {
                return _deleteFlagColName;
            }
            set
            {
                _deleteFlagColName = value;
            }
        }

        /// <summary>
        /// Applied in OnRowDataBound to the header cells of IDataField columns only. An empty value
        /// leaves their CssClass as the column set it.
        /// </summary>
        private string _cssClassHeaderCell = string.Empty;
        /// <summary>
        /// 列表头样式
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("列表头样式")]
        [Category("扩展")]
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
        /// 自定义的DataTable类型数据源
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("自定义的DataTable类型数据源")]
        [Category("扩展")]
        public virtual DataTable DtSource
        {
            get
            {
                // Kept in view state, so the whole table, including padded blank rows and accepted
                // edits, is restored on postback. txtEdit_TextChanged and RefreshRow index into it
                // by grid row index. Returns null until something assigns it.
                Object obj = this.ViewState["DtSource"];
                if (obj != null)
                    return (DataTable)obj;
                else
                    return null;
            }
            set
            {
                this.ViewState["DtSource"] = value;
            }
        } 

        /// <summary>
        /// Name of a client function. OnRowDataBound appends it to the row onclick, after the
        /// selection script, as name(this.id). An empty value adds no call.
        /// </summary>
        private string _rowClentClick = "";
        /// <summary>
        /// 客户端行单击事件
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("客户端行单击事件")]
        [System.ComponentModel.DefaultValue("")]
        [Category("扩展")]
        public virtual String RowClentClick
        {
            get
            {
                return this._rowClentClick;
            }
            set
            {
                this._rowClentClick = value;
            }
        } 

        /// <summary>
        /// Client function called as name(this.id) on row double-click. A value that is blank after
        /// trimming adds no handler.
        /// </summary>
        private string _rowdblClick = "";
        /// <summary>
        /// 客户端行双击事件
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("客户端行双击事件")]
        [System.ComponentModel.DefaultValue("")]
        [Category("扩展")]
        public virtual String RowdblClick
        {
            get
            {
                return this._rowdblClick;
            }
            set
            {
                this._rowdblClick = value;
            }
        } 

        /// <summary>
        /// Script text placed unchanged in the onclick attribute of every pager link, the numbered
        /// ones included, so it runs in the browser before the link's postback navigation.
        /// </summary>
        private string _pageButtenClick = "";
        /// <summary>
        /// 分页点击事件
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("分页点击事件")]
        [System.ComponentModel.DefaultValue("")]
        [Category("扩展")]
        public virtual String PageButtenClick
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
        /// 编辑模式
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("编辑模式")]
        [Category("扩展")]
        public Boolean IsEidt
        {
            get
            {
                // Edit mode flag kept in view state; it is false when never set. It decides
                // whether edit cells are writable and wired for TextChanged, and whether
                // PageDataUpdate is raised before page moves. It also decides whether padded rows
                // get row numbers and whether the page jump box is shown.
                Object obj = this.ViewState["IsEidt"];
                if (obj != null)
                    return (Boolean)obj;
                else
                    return false;
            }
            set
            {
                this.ViewState["IsEidt"] = value;
            }
        }
        /// <summary>
        /// 数据源记录数量
        /// </summary>
        public int RowCount
        {
            get
            {
                // Total record count shown in the pager and used for page counts and row
                // numbering. DataTableBing sets it only when paging is off. With paging on, this
                // class never changes it, so it keeps whatever the Bind handler or caller
                // assigned, or 0.
                Object obj = this.ViewState["RowCount"];
                if (obj != null)
                    return (int)obj;
                else
                    return 0;
            }
            set
            {
                this.ViewState["RowCount"] = value;
            }
        }

        /// <summary>
        /// 当前页索引
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                // Zero-based page index kept in view state apart from the base PageIndex, which
                // this class never sets. OnRowCommand, the drop-down handler and the jump button
                // change it and then call DataTableBing, so a Bind handler can read it to load the
                // matching page.
                Object obj = this.ViewState["CurrentPageIndex"];
                if (obj != null)
                    return (int)obj;
                else
                    return 0;
            }
            set
            {
                this.ViewState["CurrentPageIndex"] = value;
            }
        }

        /// <summary>
        /// Filled from posted form fields in LoadPostData. Each is 0 when its field is missing or
        /// empty.
        /// </summary>
        private int _yy_SmartGridViewAlpha_x;
        private int _yy_SmartGridViewAlpha_y;

        /// <summary>
        /// Jump-to-page box, kept in a field so that btnPageGo_Click can read the text it posted.
        /// Repeated pager rebuilds on this instance add the same box instead of a new one.
        /// </summary>
        private TextBox _txtPageGo;
        /// <summary>
        /// 列表编辑过数据
        /// </summary>
        public Boolean IsChange
        {
            get
            {
                // Set after a cell edit is accepted in txtEdit_TextChanged and cleared each time
                // DataTableBing binds, so it reports edits made since the last bind.
                Object obj = this.ViewState["IsChange"];
                if (obj != null)
                    return (Boolean)obj;
                else
                    return false;
            }
            set
            {
                this.ViewState["IsChange"] = value;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// DataTableBing raises Bind with no arguments and reads DtSource straight afterwards, so
        /// its handler is where fresh data is assigned. PageDataUpdateEventHandler returns a bool
        /// that lets the handler refuse a page change.
        /// </summary>
        public delegate void BindEventHandler();
        //添加了GridCellEndEditEventHandler编辑后事件
        public delegate void GridCellEndEditEventHandler(object sender, GridViewCellEventArgs e);
        //前一页、后一页、首页、尾页按钮前进行编辑数据完成事件
        public delegate Boolean PageDataUpdateEventHandler(DataTable pageData);

        public event BindEventHandler Bind;

        /// <summary>
        /// Raised by txtEdit_TextChanged after the new text is in the DtSource row. The handler can
        /// set Cancel to restore the old text, or BreakNow to skip both restore and refresh.
        /// OnRowCreated wires the edit controls only when this has a subscriber.
        /// </summary>
        public event GridCellEndEditEventHandler CellEdit;

        /// <summary>
        /// Raised with DtSource before a page move in edit mode. Returning false keeps the current
        /// page.
        /// </summary>
        public event PageDataUpdateEventHandler PageDataUpdate;

        #endregion

        #region GridViewEx_PreRender

        /// <summary>
        /// GridViewEx
        /// </summary> 
        public GridViewEx()
        {
            // Five numbered page links; PagingRowReset uses PageButtonCount as the width of its
            // sliding window of page numbers.
            PagerSettings.PageButtonCount = 5;
            // Attached in the constructor so every instance registers its script and fixes its
            // header width just before rendering.
            PreRender += new EventHandler(GridViewEx_PreRender);
        }  

        /// <summary>
        /// Runs just before render. Everything in it depends on CssClassMouseOver being non-empty.
        /// Within that branch, the root header script also depends on IsRootHeader, and the width
        /// pass depends on the grid being visible with a header row.
        /// </summary>
        protected void GridViewEx_PreRender(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CssClassMouseOver))
            {
                // RegisterClientScriptBlock ignores a second registration with the same type and
                // key, so several grids of this type share one copy of the script.
                if (!this.Page.ClientScript.IsClientScriptBlockRegistered("JsGridViewContent"))
                {
                    // The block defines yy_ChangeRowClassName and yy_SetRowSelectedAttribute,
                    // which the row attributes from OnRowDataBound call. The second restores other
                    // rows carrying the selected class to their OldClass attribute. With paging on
                    // it stops after the first such row; with paging off it does nothing on a
                    // Ctrl-click. CheckTextEdit compares the typed value with the title attribute,
                    // which comes from ToolTip. SetByteMaxLen trims text to a byte count in which
                    // characters above 255 count as two.
                    this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "JsGridViewContent", @"<script type=""text/javascript"">
        //<![CDATA[
        function yy_ChangeRowClassName(id, cssClass, isForce)
        {
            objRow = document.getElementById(id);
            // 那么修改该行的className
            if (isForce == true)
            {
//                if(document.getElementById(id).className==cssClass)
//                    document.getElementById(id).className = document.getElementById(id).attributes['OldClass'].value;
//                else
                    document.getElementById(id).className = cssClass;
            }
        }
        // 设置行的yy_selected属性
        function yy_SetRowSelectedAttribute(obj,cssClass,id,AllowPaging)
        {
            var length = document.getElementById(obj).rows.length;
            if(AllowPaging=='True'){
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
            }else{
                if(event.ctrlKey) return;
                for (var i = 1; i < length; i++) 
                {
                    try{
                    
                        if(document.getElementById(obj).rows[i].className==cssClass&&document.getElementById(obj).rows[i].id!=id)
                        {
                            document.getElementById(obj).rows[i].className = document.getElementById(obj).rows[i].attributes['OldClass'].value;
                            }
                        }catch(e){}

                 }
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
            onCellEdit(obj);
            //__doPostBack(txtID,'');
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
                document.getElementById(txtID).focus();
                return false; 
            }            

                     if (typeId.toLowerCase() == 'date')
                     {
                        if(!checkDate1(txtEdit.value))
                            {
                                    txtEdit.value = txtEdit.title;
                                    document.getElementById(txtID).focus();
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
                    document.getElementById(txtID).focus();
                    return false; 
                }     
                
                if (typeId.toLowerCase() == 'quantity')
                {
                    //数量99999检测
                    if (parseInt(txtEdit.value) >= 99999)
                    {
                        if (!confirm('输入数量大于等于99999，是否继续？'))
                        {
                            txtEdit.value = txtEdit.title;
                            document.getElementById(txtID).focus();
                            return false; 
                        }
                    }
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


         var stryearm = $.trim(strobj);
       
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


                // Only reached when CssClassMouseOver is set, because this check sits inside that
                // branch.
                if(IsRootHeader)
                {
                    if (!this.Page.ClientScript.IsClientScriptBlockRegistered("JsRootHeader"))
                    {
                        // The script is built for this grid's ClientID with the fixed ids
                        // div_RootHeader and SheetDetailDiv. Registration happens under one key,
                        // so only the first grid on a page gets it.
                        this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),
                        "JsRootHeader",
                        JavaScriptRootHeader.JsCreateRootHeader("div_RootHeader", this.ClientID, "SheetDetailDiv"));
                    }
                }


                if (this.Visible == true)
                {                    
                    string HeaderID = string.Empty;
                    string sVisiblity = string.Empty;
                    // Sum in pixels of the widths of header cells that have no display style,
                    // which are the visible columns. Example: visible cells 100 and 80 wide plus
                    // one hidden 50-wide cell give 180.
                    int gridTotalWidth = 0;                    

                    // HeaderRow is null when nothing has been bound, and the width pass is then
                    // skipped.
                    if (this.HeaderRow == null) return;

                    foreach (TableCell cell in this.HeaderRow.Cells)
                    {
                        sVisiblity = cell.Style["display"];
                        if (string.IsNullOrEmpty(sVisiblity))
                        {
                            HeaderID = cell.ClientID;
                            // Width.Value is a double whose string form must parse as an int, so
                            // header widths need to be whole pixel counts.
                            gridTotalWidth += int.Parse(cell.Width.Value.ToString());
                        }
                        else
                        {
                            continue;
                        }

                    }

                    if (AutoGenerateColumns)//增加防止表头顶着 告警框拉伸的情况
                        this.Width = Unit.Percentage(100);
                    else
                        this.Width = Unit.Pixel(gridTotalWidth);

                    // Renders the header row as th cells inside a thead element; the Fixed script
                    // looks up the last th of the table.
                    this.UseAccessibleHeader = true;                    
                    this.HeaderRow.TableSection = TableRowSection.TableHeader;
                    
                }
            }
        }
        #endregion

        #region OnRowDataBound

        /// <summary>
        /// Shapes each row as it is bound. Data rows get client ids, selection and click scripts,
        /// per-column alignment, width, visibility and formatting. Header and footer rows get
        /// matching widths and visibility, the row number caption and the column totals.
        /// </summary>
        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            if (!_raiseRowDataBound)
                return;
            string str = string.Empty;
            // AutoID gives the row a ClientID derived from its naming container, and the next line
            // writes that out as an explicit id attribute. The client scripts find rows through
            // the id passed as this.id.
            e.Row.ClientIDMode = System.Web.UI.ClientIDMode.AutoID;
            e.Row.Attributes.Add("id", e.Row.ClientID);
            //数据行更改样色
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                // rowType marks each row as body, header or footer for client code.
                e.Row.Attributes.Add("rowType", "body");
                string oldClass = "";
                if (!string.IsNullOrEmpty(this._cssClassMouseOver))
                {
                    e.Row.Attributes.Add("onmouseover", "yy_ChangeRowClassName(this.id, '" + this._cssClassMouseOver + "', false)");
                    // RowState is a flags value, so a combination such as Alternate plus Edit
                    // matches no case and leaves OldClass empty.
                    switch (e.Row.RowState)
                    {
                        case DataControlRowState.Alternate:
                            oldClass = this.AlternatingRowStyle.CssClass;
                            break;
                        case DataControlRowState.Edit:
                            oldClass = this.EditRowStyle.CssClass;
                            break;
                        case DataControlRowState.Normal:
                            oldClass = this.RowStyle.CssClass;
                            break;
                        case DataControlRowState.Selected:
                            oldClass = this.SelectedRowStyle.CssClass;
                            break;
                        default:
                            oldClass = "";
                            break;
                    }
                    e.Row.Attributes.Add("onmouseout", "yy_ChangeRowClassName(this.id, '" + this._cssClassMouseOut + "', false)");
                }
                // Written even when CssClassMouseOver is empty, in which case it is empty too.
                // yy_SetRowSelectedAttribute reads it to undo the selected class on other rows.
                e.Row.Attributes.Add("OldClass", oldClass);
                string Eventjs = string.Empty;
                // AllowPaging is passed as the text True or False, which the script compares with
                // 'True'. The script first clears the selected class from other rows, then forces
                // the selected class onto this row.
                Eventjs += " yy_SetRowSelectedAttribute('" + this.ClientID + "', '" + this.SelectedRowStyle.CssClass + "',this.id,'" + this.AllowPaging.ToString() + "');yy_ChangeRowClassName(this.id, '" + this.SelectedRowStyle.CssClass + "', true);";

                // Eventjs already ends in a semicolon, so the extra call can follow directly.
                if (this._rowClentClick != string.Empty)
                    Eventjs += this._rowClentClick + "(this.id) ";
                if (Eventjs != "")
                    e.Row.Attributes.Add("onclick", Eventjs);

                if (this._rowdblClick.Trim() != "")//行双击
                {
                    e.Row.Attributes.Add("ondblclick", this._rowdblClick + "(this.id); ");
                }

                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                        break;
                    // Only columns implementing IDataField carry the settings used below.
                    if (!(this.Columns[i] as IDataField ==null)) //生成后添加的列为首列box 应不能转换
                    {
                        //alignment
                        try
                        {
                            // Falls back to left alignment if reading the column's item style
                            // throws.
                            e.Row.Cells[i].HorizontalAlign = this.Columns[i].ItemStyle.HorizontalAlign;
                        }
                        catch
                        {
                            e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Left;
                        }
                        //width
                        e.Row.Cells[i].Width = this.Columns[i].HeaderStyle.Width;
                        //colVisible
                        if (this.Columns[i] is IDataField)
                        {
                            IDataField df = (IDataField)this.Columns[i];
                            // Hidden columns keep their cell, styled display:none, rather than
                            // losing it. Cell positions therefore stay equal to column indexes for
                            // RefreshRow, GetColIndex and the footer.
                            if (!df.ColVisible)
                                e.Row.Cells[i].Style.Add("display", "none");
                            else
                                e.Row.Cells[i].Style.Remove("display");

                            // Empty cells and the &nbsp; placeholder are left as they are. Any
                            // other text must parse as a date or decimal in the current culture,
                            // since Parse throws on anything else.
                            if (df.GlobalFormat != GlobalFormatType.None && !string.IsNullOrEmpty(e.Row.Cells[i].Text.Trim()) && !e.Row.Cells[i].Text.Trim().Equals("&nbsp;"))
                            {
                                switch (df.GlobalFormat)
                                {
                                    case GlobalFormatType.Date:
                                        e.Row.Cells[i].Text = DateTime.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        // In a .NET format string '/' stands for the culture's
                                        // date separator, so under a culture using '-' this
                                        // pattern yields dashes; the replace forces slashes back.
                                        if (df.GlobalFormatString.Trim() == "yyyy/MM/dd")
                                          e.Row.Cells[i].Text= e.Row.Cells[i].Text.Replace("-", "/");//系统缺省的日期显示格式，如果日期为yyyy/MM/dd，本身有"/"，中间加"-"再换掉变为：yyyy/-MM/-dd,所以此处替换
                                        break;
                                    case GlobalFormatType.DateTime:
                                        e.Row.Cells[i].Text = DateTime.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Quantity://数量
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Price://单价
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Money://金额
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Percent://百分比
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                    case GlobalFormatType.Rate://税率
                                        e.Row.Cells[i].Text = decimal.Parse(e.Row.Cells[i].Text.Trim()).ToString(df.GlobalFormatString);
                                        break;
                                }
                            }
                            // Numeric columns get bold text. Each branch assumes the control
                            // layout its field type builds: a TextBox first for EditCellField; for
                            // EditClickReadonlyCellField, a Table whose first cell holds the
                            // TextBox and then the Label. A different layout makes these casts
                            // throw.
                            switch (df.GlobalFormat)
                            {
                                case GlobalFormatType.Quantity://数量
                                case GlobalFormatType.Money://金额
                                case GlobalFormatType.Price://单价
                                case GlobalFormatType.Percent://百分比
                                case GlobalFormatType.Rate://税率
                                    if (this.Columns[i] is EditCellField)
                                    {
                                        ((TextBox)e.Row.Cells[i].Controls[0]).Font.Bold = true;
                                    }
                                    if (this.Columns[i] is BoundFieldEx)
                                    {
                                        e.Row.Cells[i].Font.Bold = true;
                                    }
                                    if (this.Columns[i] is EditClickReadonlyCellField)
                                    {
                                        ((Label)((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[0].Controls[1]).Font.Bold = true;
                                    }
                                    break;
                                case GlobalFormatType.Date://日期
                                case GlobalFormatType.DateTime://日期时间
                                    // Date columns are centred only for BoundFieldEx; other field
                                    // types keep the alignment set above.
                                    if (this.Columns[i] is BoundFieldEx)
                                    {
                                        e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Center;
                                    }
                                    break;
                            }

                            //02序号列
                            if (df.ColFlag == 1)
                            {
                                e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Center;
                                e.Row.Cells[i].Width = 35;
                                e.Row.Cells[i].Font.Bold = true;
                                // Row numbers continue across pages: index 2, PageSize 10 and
                                // RowIndex 3 give 24. The number is written only while it falls
                                // within RowCount, or always in edit mode. Blank padding rows
                                // after the last record therefore stay unnumbered when browsing.
                                if ((CurrentPageIndex * this.PageSize + e.Row.RowIndex) < RowCount || this.IsEidt)
                                    e.Row.Cells[i].Text = (CurrentPageIndex * this.PageSize + e.Row.RowIndex + 1).ToString();
                            }

                            // Sizes the editor to the header width, since Unit.Parse of the bare
                            // number yields pixels. The lookup button is a fixed 20 by 20.
                            if (this.Columns[i] is EditClickCellField)
                            {
                                ((TextBox)e.Row.Cells[i].Controls[0]).Width = Unit.Parse(this.Columns[i].HeaderStyle.Width.Value.ToString());//可编辑输入框长取DataField长
                                ((TextBox)e.Row.Cells[i].Controls[0]).Height = this.Columns[i].ItemStyle.Height;
                                ((Button)(e.Row.Cells[i].Controls[1])).Width = 20;
                                ((Button)(e.Row.Cells[i].Controls[1])).Height = 20;
                            }

                            // The chain walks the inner table, its first row and that row's second
                            // cell, which holds the lookup button. ReadOnly hides that cell.
                            if (this.Columns[i] is EditClickReadonlyCellField)
                            {
                                if (((EditClickReadonlyCellField)this.Columns[i]).ReadOnly)
                                {
                                    ((TableCell)e.Row.Cells[i].Controls[0].Controls[0].Controls[1]).Style.Add("display", "none");
                                }
                                else
                                {
                                    ((TableCell)e.Row.Cells[i].Controls[0].Controls[0].Controls[1]).Style.Add("display", "block");
                                }
                            }

                        }
                }

                }
            }

            // Header cells of IDataField columns are centred and take the column's header width.
            // The row number column is fixed at 35 and gets its own caption.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Attributes.Add("rowType", "header");
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                        break;
                    if (this.Columns[i] as IDataField == null) continue; //生成后添加的列为首列box 应不能转换
                    if (!string.IsNullOrEmpty(_cssClassHeaderCell))
                        e.Row.Cells[i].CssClass = _cssClassHeaderCell;

                    e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Center;
                    e.Row.Cells[i].Width = Columns[i].HeaderStyle.Width;

                    IDataField df = (IDataField)this.Columns[i];
                    if (!df.ColVisible)
                        e.Row.Cells[i].Style.Add("display", "none");
                    else
                        e.Row.Cells[i].Style.Remove("display");

                    if (df.ColFlag == 1)
                    {
                        e.Row.Cells[i].Width = 35;
                        e.Row.Cells[i].Text = "行号";
                    }

                }
            }

            // Footer content depends on ShowFooter. The first column, if it is an IDataField
            // column, carries a caption. Other IsSum columns show SumDec with GlobalFormatString,
            // or with two decimals when none is set, so 1234.5 shows as 1234.50. A missing SumDec
            // shows 0.00.
            if (e.Row.RowType == DataControlRowType.Footer && this.ShowFooter == true)
            {
                e.Row.Attributes.Add("rowType", "footer");

                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    if (i >= this.Columns.Count)
                        break;
                    if (this.Columns[i] as IDataField == null)
                        continue; //生成后添加的列为首列box 应不能转换
                    if (i == 0)
                    {
                        e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Center;
                        e.Row.Cells[i].Width = Columns[i].HeaderStyle.Width;
                        e.Row.Cells[i].Text = "合计";
                        e.Row.Cells[i].Font.Bold = true;
                    }
                    else
                    {
                        e.Row.Cells[i].HorizontalAlign = Columns[i].ItemStyle.HorizontalAlign;
                        e.Row.Cells[i].Width = Columns[i].HeaderStyle.Width;

                        IDataField df = (IDataField)this.Columns[i];

                        if (df.IsSum == true)
                        {
                            if (df.SumDec.HasValue)
                                if (string.IsNullOrEmpty(df.GlobalFormatString))
                                    e.Row.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString("0.00");
                                else
                                    e.Row.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString(df.GlobalFormatString);
                            else
                                e.Row.Cells[i].Text = "0.00";

                            e.Row.Cells[i].Font.Bold = true;
                        }
                    }

                    // Visibility is applied to every IDataField footer cell, the caption cell
                    // included.
                    IDataField dft = (IDataField)this.Columns[i];
                    if (!dft.ColVisible)
                        e.Row.Cells[i].Style.Add("display", "none");
                    else
                        e.Row.Cells[i].Style.Remove("display");

                }
            }
            // Called last so RowDataBound handlers see, and can adjust, what this method produced.
            base.OnRowDataBound(e);
        }

        #endregion        

        #region OnRowCommand

        /// <summary>
        /// Handles two command names itself. exporttoexcel, matched case-insensitively, writes the
        /// grid as an HTML download and ends the response. PageEx moves between pages. Other
        /// commands go straight to base.
        /// </summary>
        protected override void OnRowCommand(GridViewCommandEventArgs e)
        {
            //Excel导出功能，需GridView自已处理
            if (e.CommandName.ToLower() == "exporttoexcel")
            {
                // With no rows there is nothing to export; this return also skips
                // base.OnRowCommand.
                if (!(Rows.Count > 0))
                    return;

                // The download is the grid's rendered HTML under an .xls name, encoded as GB2312.
                // CommandArgument supplies the file name without its extension.
                HttpContext.Current.Response.ClearContent();
                HttpContext.Current.Response.AddHeader("content-disposition",
                    "attachment; filename=" + e.CommandArgument.ToString() + ".xls");
                HttpContext.Current.Response.ContentType = "application/excel";
                HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
                HttpContext.Current.Response.Charset = "GB2312";

                System.IO.StringWriter stringWrite = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter htmlWrite = new System.Web.UI.HtmlTextWriter(stringWrite);
                ((Control)e.CommandSource).Visible = false;
                // A header cell holding a button other than the command source, such as a sort
                // link, is replaced by that button's text, so the file contains plain captions.
                // The command source itself was hidden just above.
                foreach (TableCell tc in HeaderRow.Cells)
                {
                    foreach (Control c in tc.Controls)
                    {
                        // GetInterface matches by name only, so the Equals check confirms it is
                        // the System.Web IButtonControl interface.
                        if (c.GetType().GetInterface("IButtonControl") != null && c.GetType().GetInterface("IButtonControl").Equals(typeof(IButtonControl)))
                        {
                            if (!c.Equals(e.CommandSource))
                            {
                                tc.Controls.Clear();
                                tc.Text = ((IButtonControl)c).Text;
                                break;
                            }
                        }
                    }
                    tc.ForeColor = System.Drawing.Color.Black;
                }

                // The pager row is hidden so it is left out of the exported markup.
                if (BottomPagerRow != null)
                    BottomPagerRow.Visible = false;
                // GridView rendering calls Page.VerifyRenderingInServerForm, so the hosting page
                // has to permit rendering outside its form for this call to succeed.
                this.RenderControl(htmlWrite);
                HttpContext.Current.Response.Write(stringWrite.ToString());
                // Response.End stops the request here, so neither base.OnRowCommand nor the rest
                // of the page cycle runs for an export.
                HttpContext.Current.Response.End();
            }

            if (e.CommandName == "PageEx")
            {
                // In edit mode the current data is offered to PageDataUpdate first. A false result
                // leaves the page unchanged and skips base as well.
                if (IsEidt)
                {
                    if (PageDataUpdate != null)
                        if (!PageDataUpdate(DtSource))
                            return;
                }

                // The page count is RowCount divided by PageSize, rounded up: 23 records at 10 per
                // page give 3, so Last selects index 2.
                int pages = DivRem(RowCount, PageSize);

                if (string.IsNullOrEmpty(e.CommandArgument.ToString()))
                    CurrentPageIndex = 0;
                else
                {
                    // Arguments come from PagingRowReset: First, Prev, Next, Last, or a zero-based
                    // page number from the numbered links.
                    switch (e.CommandArgument.ToString())
                    {
                        case "First": CurrentPageIndex = 0;
                            break;
                        case "Last": CurrentPageIndex = pages - 1;
                            break;
                        case "Prev": CurrentPageIndex -= 1;
                            break;
                        case "Next": CurrentPageIndex += 1;
                            break;
                        default: CurrentPageIndex = Convert.ToInt32(e.CommandArgument);
                            break;
                    }
                }

                // Clamping runs high check first, then low check. With RowCount 0 there are 0
                // pages: the first check sets -1 and the second lifts it to 0.
                if (CurrentPageIndex >= pages)
                    CurrentPageIndex = pages - 1;

                if (CurrentPageIndex < 0)
                    CurrentPageIndex = 0;

                // DataTableBing raises Bind, so the handler can load data for the new
                // CurrentPageIndex.
                DataTableBing();
            }
            // base still runs for PageEx, so RowCommand subscribers see paging commands after the
            // page has changed.
            base.OnRowCommand(e);
        }

        #endregion

        #region OnSort

        /// <summary>
        /// Replaces the base sorting; base.OnSorting is not called, so Sorting handlers are not
        /// raised. The expression and direction are kept in the control's Attributes, which persist
        /// in view state and render on the table. The grid then returns to the first page and
        /// rebinds; this method does not reorder DtSource itself.
        /// </summary>
        protected override void OnSorting(GridViewSortEventArgs e)
        {
            string SortExpression = e.SortExpression.ToString();
            string SortDirection = "ASC";
            if (SortExpression == this.Attributes["SortExpression"])
            {
                // Clicking the same expression again flips the direction: a stored ASC becomes
                // DESC and anything else becomes ASC. A new expression always starts at ASC.
                SortDirection = this.Attributes["SortDirection"].ToString() == SortDirection ? "DESC" : "ASC";
            }
            this.Attributes["SortExpression"] = SortExpression;
            this.Attributes["SortDirection"] = SortDirection;

            CurrentPageIndex = 0; 
            DataTableBing();
        }

        #endregion

        #region OnRowCreated

        /// <summary>
        /// Runs each time a row is created, both while binding and when rows are rebuilt from view
        /// state on postback. Event handlers are attached here for that reason: TextChanged needs
        /// its handler in place before postback events are raised.
        /// </summary>
        protected override void OnRowCreated(GridViewRowEventArgs e)
        {
            //在数据行绑定事件
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (CellEdit != null && !AutoGenerateColumns && this.Visible)
                {
                    for (int i = 0; i < e.Row.Cells.Count; i++)
                    {
                        IDataField df = this.Columns[i] as IDataField;
                        //01可编辑的列，参数控件心节点初加入
                        if (this.Columns[i] is EditCellField)
                        {
                            TextBox txtEdit = (TextBox)e.Row.Cells[i].Controls[0];
                            // Outside edit mode the box is read-only with a transparent
                            // background, so it reads like plain text.
                            if (!IsEidt)
                            {
                                txtEdit.BackColor = Color.Transparent;
                                txtEdit.ReadOnly = true;
                            }
                            else
                            {
                                // Only in edit mode with AutoPostBack does a text change reach
                                // txtEdit_TextChanged.
                                if (this.AutoPostBack) txtEdit.TextChanged += new EventHandler(txtEdit_TextChanged);
                            }
                        }
                        else if (this.Columns[i] is EditClickCellField)//带可编辑、按钮控件
                        {
                            TextBox txtEdit = (TextBox)e.Row.Cells[i].Controls[0];
                            Button btnClickQuery = (Button)e.Row.Cells[i].Controls[1];
                            if (!IsEidt)
                            {
                                txtEdit.BackColor = Color.Transparent;
                                txtEdit.ReadOnly = true;
                                // Right-aligned columns pass that alignment on to the read-only
                                // box's own text.
                                if (this.Columns[i].ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                                    txtEdit.Style.Add("text-align", "right");//点击框，点击按钮适用 作用: 可编辑只读界面数据为右对
                                btnClickQuery.Visible = false;
                            }
                            else
                            {
                                if (this.AutoPostBack) txtEdit.TextChanged += new EventHandler(txtEdit_TextChanged);
                            }
                        }
                        else if (this.Columns[i] is EditClickReadonlyCellField) //带编辑框、标签、按钮控件
                        {
                            // This field nests a Table. Its first cell holds the TextBox, followed
                            // by a Label, and its second cell holds the lookup Button.
                            TextBox txtEdit = (TextBox)((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[0].Controls[0];
                            Button btnClickQuery = (Button)((Table)e.Row.Cells[i].Controls[0]).Rows[0].Cells[1].Controls[0];
                            if (!IsEidt)
                            {
                                // Hiding the button's parent cell as well removes the empty button
                                // column from the rendered table.
                                btnClickQuery.Visible = false;
                                btnClickQuery.Parent.Visible = false;
                            }
                            else
                            {
                                if (this.AutoPostBack) txtEdit.TextChanged += new EventHandler(txtEdit_TextChanged);
                            }
                        }
                        else if (this.Columns[i] is CheckCellField)
                        {
                            CheckBox check = (CheckBox)e.Row.Cells[i].Controls[0];
                        }
                    }
                }
            }

            // PagingRowReset replaces the built-in pager contents each time the pager row is
            // created.
            if (e.Row.RowType == DataControlRowType.Pager)
            {
                PagingRowReset(e.Row);
            }

            // base runs after the changes so RowCreated subscribers see the adjusted controls.
            base.OnRowCreated(e);
        }

        /// <summary>
        /// Handles changed cell text. It finds the cell and row, normalizes the text by the
        /// column's GlobalFormat and stores it in the DtSource row at the same index. It then
        /// raises CellEdit and restores, leaves or redraws the row as the event arguments ask.
        /// </summary>
        protected void txtEdit_TextChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            TextBox txtEdit = sender as TextBox;
            DataControlFieldCell cell = null;
            // EditCellField and EditClickCellField put the TextBox straight into the cell.
            // EditClickReadonlyCellField nests it in a table, so the loop climbs parents until it
            // reaches a DataControlFieldCell.
            if (txtEdit.Parent as DataControlFieldCell != null)//据printElement类型不同
            {
                cell = (DataControlFieldCell)txtEdit.Parent;
            }
            else
            {
                Control p = txtEdit.Parent;
                while (p != null && !(p is DataControlFieldCell))
                    p = p.Parent;
                cell = p as DataControlFieldCell;
            }
            GridViewRow curRow = cell.Parent as GridViewRow;
            int intColIndex = curRow.Cells.GetCellIndex(cell);
            IDataField df = this.Columns[intColIndex] as IDataField;
            if (df == null || curRow == null) return;

            DataRow newRow;
            // Grid RowIndex and the DtSource row index are treated as equal, so DtSource must hold
            // the rows in bound order. For a row past the end of the table, NewRow creates one
            // that is not added to the table.
            if (DtSource.Rows.Count > curRow.RowIndex)
                newRow = DtSource.Rows[curRow.RowIndex];
            else
                newRow = DtSource.NewRow();

            // Snapshot taken before the edit; RefreshRow subtracts its values from the column sums
            // while adding the new ones.
            DataRow oldRow = GetBackUpRow(newRow);//克隆一个DataRow说明：防止对象在被加到集合时当创建一个DataRow时，DataRow会获取一个它自已的所有相同对象的复制，将其作为构成的部分
            object oldValue = newRow[df.ColName];

            if (this.Columns[intColIndex] is EditClickReadonlyCellField)//编辑框可带回多类型值
            {
                EditClickReadonlyCellField df2 = this.Columns[intColIndex] as EditClickReadonlyCellField;
                // The text holds value and display text separated by a comma. For example,
                // A01,Widget stores A01 in DataValueField and Widget in DataTextField. When both
                // names are the same column, only the first part is stored.
                string[] yy = txtEdit.Text.Split(',');
                if (df2.DataValueField == df2.DataTextField)
                {
                    newRow[df2.DataValueField] = yy[0];
                }
                else
                {
                    newRow[df2.DataValueField] = yy[0];
                    newRow[df2.DataTextField] = yy[1];
                }
            }
            else
            {
                // The text is rewritten in the column's format before it is stored. A date that
                // fails to parse becomes empty.
                switch (df.GlobalFormat)
                {
                    case GlobalFormatType.Date:
                        DateTime dtval = DateTime.Now;
                        if (DateTime.TryParse(txtEdit.Text, out dtval))
                        {
                            txtEdit.Text = DateTime.Parse(txtEdit.Text).ToString(df.GlobalFormatString);
                        }
                        else
                        {
                            txtEdit.Text = string.Empty;
                        }
                        if (df.GlobalFormatString.Trim() == "yyyy/MM/dd")
                            txtEdit.Text = txtEdit.Text.Replace("-", "/");//系统缺省的日期显示格式，如果日期为yyyy/MM/dd，本身有"/"，中间加"-"再换掉变为：yyyy/-MM/-dd,所以此处替换
                        break;
                    case GlobalFormatType.DateTime:
                        DateTime dtmval;
                        if (DateTime.TryParse(txtEdit.Text.Trim(), out dtmval))
                            txtEdit.Text = dtmval.ToString(df.GlobalFormatString);
                        else
                            txtEdit.Text = string.Empty;
                        break;
                    case GlobalFormatType.Quantity:
                    case GlobalFormatType.Money:
                    case GlobalFormatType.Price:
                    case GlobalFormatType.Percent:
                    case GlobalFormatType.Rate:
                        decimal decval = 0;
                        // Both arms of the conditional yield decval, which is 0 when parsing
                        // fails, so bad input shows as zero. With format 0.00, abc becomes 0.00
                        // and 12.3 becomes 12.30.
                        txtEdit.Text = (decimal.TryParse(txtEdit.Text.Trim(), out decval) ? decval : decval).ToString(df.GlobalFormatString);
                        break;
                }

                try
                {
                    // Assigning text to a typed column can throw. The catch leaves the stored
                    // value unchanged, and the event is still raised.
                    newRow[df.ColName] = txtEdit.Text;//后续要求
                }
                catch { }

            }



            // OnRowCreated attaches this handler only when CellEdit has a subscriber, and CellEdit
            // is invoked below without a null check.
            GridViewCellEventArgs cellEvent = new GridViewCellEventArgs(curRow.RowIndex,
                intColIndex, df.ColName, oldValue, newRow);

            //添加了GridCellEndEditEventHandler编辑后事件                
            CellEdit(this, cellEvent);

            // BreakNow takes precedence over Cancel. It leaves the row, the text and IsChange
            // exactly as the handler left them, with no redraw.
            if (cellEvent.BreakNow)
            {

            }
            else
                if (cellEvent.Cancel)
                {
                    try
                    {
                        // ToolTip holds the last value RefreshRow displayed, so Cancel restores
                        // both the box and the data from it; any failure is ignored.
                        txtEdit.Text = txtEdit.ToolTip;
                        newRow[df.ColName] = txtEdit.ToolTip;//后续要求
                        newRow.EndEdit();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    newRow.EndEdit();
                    // Accepting the edit redraws only this row from DtSource, updates the footer
                    // totals and marks the grid as changed.
                    RefreshRow(oldRow, curRow.RowIndex);
                    this.IsChange = true;
                }
        }


        #endregion

        #region OnPageIndex

        /// <summary>
        /// Page change from a drop-down whose index equals the zero-based page. When PageDataUpdate
        /// refuses, the drop-down is set back to the current page, so the assignment below keeps
        /// the page and the grid is simply rebound.
        /// </summary>
        public void dplIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList dplIndex = (DropDownList)sender;
            // Picking the current page again does nothing.
            if (dplIndex.SelectedIndex == CurrentPageIndex)
                return;

            if (IsEidt)
            {
                if (PageDataUpdate != null)
                    if (!PageDataUpdate(DtSource))
                    {
                        dplIndex.SelectedIndex = CurrentPageIndex;
                    }
            }
            CurrentPageIndex = dplIndex.SelectedIndex;
            DataTableBing();
        }
        #endregion


        #region 自定义方法



        /// <summary>
        /// 列表数据绑定
        /// </summary>
        public virtual void DataTableBing()
        {
            // Without a Bind subscriber nothing is reloaded, but an existing DtSource is still
            // rebound below.
            if (this.Bind != null)
            {
                Bind();

                if (this.DtSource != null)
                {
                    if (AllowPaging)
                    {
                        // With paging, a short table is padded with blank rows up to PageSize, so
                        // 7 rows at PageSize 10 get 3 blank rows. The blank rows become part of
                        // DtSource and its view state. RowCount is not changed here.
                        if (DtSource.Rows.Count < PageSize)
                        {
                            int iRem = PageSize - DtSource.Rows.Count;
                            for (int i = 0; i < iRem; i++)
                            {
                                DtSource.Rows.Add(DtSource.NewRow());
                            }
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                        // Without paging, RowCount is the real row count, taken before any
                        // padding. An empty table then gets PageSize blank rows while RowCount
                        // stays 0.
                        RowCount = DtSource.Rows.Count;
                        if (RowCount == 0)//列表无数据限制最小行数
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
                if (!AutoGenerateColumns)
                {
                    foreach (DataControlField col in this.Columns)
                    {
                        // All declared columns are made visible again, because hiding is done per
                        // cell with display:none in OnRowDataBound.
                        col.Visible = true;
                    }
                }
                else
                {
                    if (DtSource.Columns.Contains("rownum"))
                        DtSource.Columns.Remove("rownum");
                }
                // Binding runs OnRowCreated and OnRowDataBound for every row, which rebuilds the
                // pager and the editors.
                this.DataSource = DtSource;
                this.DataBind();
                this.IsChange = false;
                // The pager row is made visible again after binding.
                if (this.AllowPaging && BottomPagerRow != null)
                    BottomPagerRow.Visible = true;
            }
        }

        /// <summary>
        ///  绑定数据源为Null，显示列数为PageSize
        /// </summary>
        public void ResetEmptyData()
        {
            // Builds a placeholder table with one text column per distinct ColName and PageSize
            // empty rows, then binds it directly; DtSource and RowCount are not touched. Every
            // column must implement IDataField, or the cast throws.
            DataTable DtNull = new DataTable();
            foreach (DataControlField dcf in this.Columns)
            {
                dcf.Visible = true;
                IDataField df = (IDataField)dcf;
                if (df.ColFlag == 1)
                {
                    // The row number column gets a width of 40 and its caption here.
                    dcf.HeaderStyle.Width = 40;
                    dcf.HeaderText = "行号";
                }

                if (!DtNull.Columns.Contains(df.ColName))
                    DtNull.Columns.Add(df.ColName);
            }

            for (int i = 0; i < this.PageSize; i++)
            {
                DtNull.Rows.Add(DtNull.NewRow());
            }
            this.DataSource = DtNull;
            this.DataBind();
        }

        /// <summary>
        /// GetBackUpRow
        /// </summary>
        /// <param name="curRow"></param>
        /// <returns></returns>
        public DataRow GetBackUpRow(DataRow curRow)
        {
            // Clone copies only the schema, so the new row belongs to an empty, separate table.
            // Copying each value gives a snapshot that later edits to curRow do not change.
            DataTable dtbl = curRow.Table.Clone();
            DataRow dr = dtbl.NewRow();
            foreach (DataColumn dc in dtbl.Columns)
            {
                dr[dc.ColumnName] = curRow[dc.ColumnName];
            }

            return dr;
        }
        /// <summary>
        /// 按列名，判断列是否存在
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        public Boolean CheckExistsColName(string colName)
        {
            // Matches ColName case-insensitively and returns on the first match. Every column must
            // implement IDataField, or the cast throws.
            foreach (DataControlField col in Columns)
            {
                IDataField df = (IDataField)col;
                if (df.ColName.ToLower() == colName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 按照列名，获取DataControlField列对象
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public DataControlField GetColumn(string colName)
        {
            // Same case-insensitive match as CheckExistsColName, returning the column itself or
            // null.
            foreach (DataControlField col in Columns)
            {
                IDataField df = (IDataField)col;
                if (df.ColName.ToLower() == colName.ToLower())
                {
                    return col;
                }
            }
            return null;
        }
        /// <summary>
        /// 按照列名，获取DataControlField列对象列索引
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public int GetColIndex(string colName)
        {
            // Returns the first matching position, which equals the cell index in each row because
            // hidden columns keep their cells. Returns -1 when no column matches.
            for (int i = 0; i < Columns.Count; i++)
            {
                IDataField df = (IDataField)Columns[i];
                if (df.ColName.ToLower() == colName.ToLower())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Redraws one grid row from DtSource after an accepted edit without rebinding the grid,
        /// and keeps the footer totals current. Each IDataField column present in DtSource is
        /// formatted by field type and GlobalFormat. A non-empty Percent or None value matches no
        /// case and leaves the existing text as it was.
        /// </summary>
        private void RefreshRow(DataRow oldRow, int rowIndex)
        {
            //表格数据行重新绑定
            object oldValue = null;
            DataRow curRow = DtSource.Rows[rowIndex];
            for (int i = 0; i < Rows[rowIndex].Cells.Count; i++)
            {
                IDataField df = this.Columns[i] as IDataField;
                if (df == null || !DtSource.Columns.Contains(df.ColName))//无此字段，不显示
                {
                    continue;
                }
                // Despite its name, oldValue holds the row's current, edited value; oldRow
                // supplies the value from before the edit.
                oldValue = curRow[df.ColName];
                //01可编辑的列，参数控件心节点初加入
                if (this.Columns[i] is EditCellField)
                {
                    EditCellField df2 = this.Columns[i] as EditCellField;
                    TextBox txtEdit = (TextBox)Rows[rowIndex].Cells[i].Controls[0];
                    if (!string.IsNullOrEmpty(oldValue.ToString().Trim()) && !oldValue.ToString().Trim().Equals("&nbsp;"))
                    {
                        switch (df.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                if (string.IsNullOrEmpty(df2.DataFormatString))
                                    txtEdit.Text = oldValue.ToString().Trim();
                                else
                                {
                                    // When a DataFormatString is set, right-aligned text columns
                                    // are shown as a number with two decimals instead of through
                                    // the format string.
                                    if (df2.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                                        txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString("0.00");
                                    else
                                        txtEdit.Text = string.Format(df2.DataFormatString, oldValue);
                                }
                                break;
                            case GlobalFormatType.Date:
                                try
                                {
                                    txtEdit.Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                }
                                catch
                                {
                                    txtEdit.Text = string.Empty;
                                }
                                break;
                            case GlobalFormatType.DateTime:
                                txtEdit.Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Quantity://数量
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Price://单价
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Money://金额
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Rate://税率
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                        }
                    }
                    else
                    {
                        txtEdit.Text = oldValue.ToString().Trim();
                    }
                    #region ToolTip 可改两处位置

                    // ToolTip renders as the title attribute. txtEdit_TextChanged restores from it
                    // on Cancel, and the client CheckTextEdit compares the typed value with it.
                    txtEdit.ToolTip = txtEdit.Text.Trim();
                    #endregion

                    if (df.IsSum)
                    {
                        if (string.IsNullOrEmpty(txtEdit.Text)) txtEdit.Text = "0.00";
                        // Totals move by the difference between the new and old values: SumDec
                        // 100, old 5 and new 8 give 103. Values that do not parse count as zero.
                        df.SumDec = df.SumDec + TryToDec(oldValue, Decimal.Zero) - TryToDec(oldRow[df.ColName], Decimal.Zero);
                        // Column 0's footer cell holds the caption, so no total is written there.
                        if (i != 0)
                        {
                            if (string.IsNullOrEmpty(df.GlobalFormatString))
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString("0.00");
                            }
                            else
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString(df.GlobalFormatString);
                            }
                        }
                    }
                }
                else if (this.Columns[i] is BoundFieldEx)
                {
                    BoundFieldEx df2 = this.Columns[i] as BoundFieldEx;
                    if (!string.IsNullOrEmpty(oldValue.ToString().Trim()) && !oldValue.ToString().Trim().Equals("&nbsp;"))
                    {
                        switch (df.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                if (string.IsNullOrEmpty(df2.DataFormatString))
                                    Rows[rowIndex].Cells[i].Text = oldValue.ToString().Trim();
                                else
                                    Rows[rowIndex].Cells[i].Text = string.Format(df2.DataFormatString, oldValue);
                                break;
                            case GlobalFormatType.Date:
                                Rows[rowIndex].Cells[i].Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.DateTime:
                                Rows[rowIndex].Cells[i].Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Quantity://数量
                                Rows[rowIndex].Cells[i].Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Price://单价
                                Rows[rowIndex].Cells[i].Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Money://金额
                                Rows[rowIndex].Cells[i].Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Rate://税率
                                Rows[rowIndex].Cells[i].Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                        }
                    }
                    else
                    {
                        Rows[rowIndex].Cells[i].Text = oldValue.ToString().Trim();
                    }
                    if (df.IsSum)
                    {
                        df.SumDec = df.SumDec + TryToDec(oldValue, Decimal.Zero) - TryToDec(oldRow[df.ColName], Decimal.Zero);
                        if (i != 0)
                        {
                            if (string.IsNullOrEmpty(df.GlobalFormatString))
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString("0.00");
                            }
                            else
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString(df.GlobalFormatString);
                            }
                        }
                    }
                }
                else if (this.Columns[i] is CheckCellField)
                {
                    CheckCellField df2 = this.Columns[i] as CheckCellField;
                    CheckBox check = (CheckBox)Rows[rowIndex].Cells[i].Controls[0];
                    // Object Equals needs the stored value and TrueString to match in type as well
                    // as text, so a string column holding the same text checks the box.
                    if (oldValue.Equals(df2.TrueString))
                        check.Checked = true;
                    else
                        check.Checked = false;
                }
                else if (this.Columns[i] is EditClickCellField)//带可编辑、按钮控件
                {
                    EditClickCellField df2 = this.Columns[i] as EditClickCellField;
                    TextBox txtEdit = (TextBox)Rows[rowIndex].Cells[i].Controls[0];
                    if (!string.IsNullOrEmpty(oldValue.ToString().Trim()) && !oldValue.ToString().Trim().Equals("&nbsp;"))
                    {
                        switch (df.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                if (string.IsNullOrEmpty(df2.DataFormatString))
                                    txtEdit.Text = oldValue.ToString();
                                else
                                    txtEdit.Text = string.Format(df2.DataFormatString, oldValue);
                                break;
                            case GlobalFormatType.Date:
                                txtEdit.Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.DateTime:
                                txtEdit.Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Quantity://数量
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Price://单价
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Money://金额
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Rate://税率
                                txtEdit.Text = decimal.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                break;
                        }
                    }
                    else
                    {
                        txtEdit.Text = oldValue.ToString().Trim();
                    }
                    txtEdit.ToolTip = txtEdit.Text;
                }
                else if (this.Columns[i] is EditClickReadonlyCellField) //带编辑框、标签、按钮控件
                {
                    EditClickReadonlyCellField df2 = this.Columns[i] as EditClickReadonlyCellField;
                    TextBox txtEdit = (TextBox)((Table)Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[0].Controls[0];
                    Label lblEdit = (Label)((Table)Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[0].Controls[1];
                    Button btnClickQuery = (Button)((Table)Rows[rowIndex].Cells[i].Controls[0]).Rows[0].Cells[1].Controls[0];
                    // This field shows two columns from the current row: DataValueField in the box
                    // and DataTextField in the label.
                    if (!string.IsNullOrEmpty(oldValue.ToString().Trim()) && !oldValue.ToString().Trim().Equals("&nbsp;"))
                    {
                        decimal decval = 0;
                        switch (df.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                if (df2.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                                {
                                    decval = 0;
                                    // f2 gives two decimals, and text that does not parse shows as
                                    // 0.00.
                                    txtEdit.Text = TryToDec(curRow[df2.DataValueField].ToString(), decval).ToString("f2");
                                    decval = 0;
                                    lblEdit.Text = TryToDec(curRow[df2.DataTextField].ToString(), decval).ToString("f2");
                                }
                                else
                                {
                                    txtEdit.Text = curRow[df2.DataValueField].ToString().Trim();
                                    lblEdit.Text = curRow[df2.DataTextField].ToString().Trim();
                                }
                                break;
                            case GlobalFormatType.Date:
                                txtEdit.Text = DateTime.Parse(curRow[df2.DataValueField].ToString()).ToString(df.GlobalFormatString);
                                lblEdit.Text = DateTime.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.DateTime:
                                txtEdit.Text = DateTime.Parse(oldValue.ToString().Trim()).ToString(df.GlobalFormatString);
                                lblEdit.Text = DateTime.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Quantity://数量
                                txtEdit.Text = decimal.Parse(curRow[df2.DataValueField].ToString()).ToString(df.GlobalFormatString);
                                lblEdit.Text = decimal.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Price://单价
                                txtEdit.Text = decimal.Parse(curRow[df2.DataValueField].ToString()).ToString(df.GlobalFormatString);
                                lblEdit.Text = decimal.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Money://金额
                                txtEdit.Text = decimal.Parse(curRow[df2.DataValueField].ToString()).ToString(df.GlobalFormatString);
                                lblEdit.Text = decimal.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                            case GlobalFormatType.Rate://税率
                                txtEdit.Text = decimal.Parse(curRow[df2.DataValueField].ToString()).ToString(df.GlobalFormatString);
                                lblEdit.Text = decimal.Parse(curRow[df2.DataTextField].ToString()).ToString(df.GlobalFormatString);
                                break;
                        }
                    }
                    else
                    {
                        txtEdit.Text = curRow[df2.DataValueField].ToString();
                        lblEdit.Text = curRow[df2.DataTextField].ToString();
                    }
                    txtEdit.ToolTip = txtEdit.Text;
                    lblEdit.ToolTip = lblEdit.Text;
                    // An empty label gets &nbsp; after its ToolTip is set, so the ToolTip stays
                    // empty.
                    if (string.IsNullOrEmpty(lblEdit.Text))
                        lblEdit.Text = "&nbsp;";
                    // Same delta update of SumDec as in the other branches, keyed by ColName.
                    if (df.IsSum)
                    {
                        df.SumDec = df.SumDec + TryToDec(oldValue, Decimal.Zero) - TryToDec(oldRow[df.ColName], Decimal.Zero);
                        if (i != 0)
                        {
                            if (string.IsNullOrEmpty(df.GlobalFormatString))
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString("0.00");
                            }
                            else
                            {
                                FooterRow.Cells[i].Text = Convert.ToDecimal(df.SumDec).ToString(df.GlobalFormatString);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 除法取余
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int DivRem(int a, int b)
        {
            // Pages needed for a records at b per page, which is a/b rounded up. For example, 23
            // and 10 give 2 remainder 3, so 3; 20 and 10 give 2; 0 gives 0. b must be non-zero, or
            // Math.DivRem throws.
            int pages = 0;
            int rem = 0;
            pages = Math.DivRem(a, b, out rem);
            if (rem > 0)
                pages++;

            return pages;
        }
        /// <summary>
        /// 尝试小数转换
        /// </summary>
        /// <param name="strDec"></param>
        /// <returns></returns>
        public bool TryToDec(string strDec)
        {
            // Reports only whether the text parses as a decimal in the current culture; the parsed
            // value is discarded.
            decimal n;
            n = 0;
            if (Decimal.TryParse(strDec, out n))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 尝试小数转换
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="decDef"></param>
        /// <returns></returns>
        public decimal TryToDec(object obj, decimal decDef)
        {
            decimal n;
            n = 0;
            // null and DBNull give decDef. Otherwise the value's text is parsed in the current
            // culture, so 3.5 gives 3.5 and abc gives decDef.
            if (obj == null || obj == DBNull.Value) return decDef;
            if (Decimal.TryParse(obj.ToString(), out n))
                return n;
            else
                return decDef;
        }
        /// <summary>
        /// 分页列处理
        /// </summary>
        /// <param name="pagerRow"></param>
        public void PagingRowReset(GridViewRow pagerRow)
        {
            // Replaces the row's contents with one cell holding the record and page counts, first
            // and previous links, and a sliding window of page numbers. Next and last links
            // follow, plus a jump box outside edit mode. Every link posts a PageEx command that
            // OnRowCommand handles.
            if (pagerRow == null)
                return;
            LinkButton btnFirst = new LinkButton();//首页  
            LinkButton btnPrev = new LinkButton();//上一页  
            LinkButton btnNext = new LinkButton();//下一页  
            LinkButton btnLast = new LinkButton();//尾页  
            Button btnGo = new Button();
            if (_txtPageGo == null)
                _txtPageGo = new TextBox();

            TableCell pagerCell = new TableCell();
            pagerCell.Height = 28;
            pagerCell.HorizontalAlign = HorizontalAlign.Left;
            pagerCell.VerticalAlign = VerticalAlign.Middle;

            // Clearing removes the cells the base pager created, so only the cell built here is
            // rendered.
            pagerRow.Controls.Clear();
            int pages = DivRem(RowCount, PageSize);
            // The shown page count is at least 1, so an empty grid reads as one page.
            if (pages == 0) pages = 1;

            if (IsEidt)//可编辑列表当前页大于总计分页时修正
            {
                // In edit mode the count grows to include the current page: RowCount 20 at
                // PageSize 10 gives 2 pages, but with CurrentPageIndex 2 it shows 3.
                if (CurrentPageIndex + 1 > pages)
                    pages = CurrentPageIndex + 1;
            }
            //一共几页          
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"));
            pagerCell.Controls.Add(new LiteralControl("共&nbsp;"));
            pagerCell.Controls.Add(new LiteralControl(RowCount.ToString()));
            pagerCell.Controls.Add(new LiteralControl("&nbsp;条"));
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            pagerCell.Controls.Add(new LiteralControl("&nbsp;"));
            pagerCell.Controls.Add(new LiteralControl(pages.ToString()));
            pagerCell.Controls.Add(new LiteralControl("&nbsp;页&nbsp;&nbsp;&nbsp;"));

            //首页
            btnFirst.Text = "首页";
            btnFirst.CommandName = "PageEx";
            btnFirst.CommandArgument = "First";
            btnFirst.Font.Underline = false;
            btnFirst.ToolTip = "首页";

            //上页            
            btnPrev.Text = "上一页";
            btnPrev.CommandName = "PageEx";
            btnPrev.CommandArgument = "Prev";
            btnPrev.Font.Underline = false;
            btnPrev.ToolTip = "上一页";

            //下页            
            btnNext.Text = "下一页";            
            btnNext.CommandName = "PageEx";
            btnNext.CommandArgument = "Next";
            btnNext.Font.Underline = false;
            btnNext.ToolTip = "下一页";

            //尾页            
            btnLast.Text = "尾页";
            btnLast.CommandName = "PageEx";
            btnLast.CommandArgument = "Last";
            btnLast.Font.Underline = false;
            btnLast.ToolTip = "尾页";

            if (this.PageButtenClick != string.Empty)
            {
                btnFirst.Attributes.Add("onclick", PageButtenClick);
                btnPrev.Attributes.Add("onclick", PageButtenClick);
                btnNext.Attributes.Add("onclick", PageButtenClick);
                btnLast.Attributes.Add("onclick", PageButtenClick);
            }


            if (CurrentPageIndex > 0)
            {
                btnFirst.Enabled = btnPrev.Enabled = true;
            }
            else
            {
                btnFirst.Enabled = btnPrev.Enabled = false;
            }

            pagerCell.Controls.Add(btnFirst);
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            pagerCell.Controls.Add(btnPrev);
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));

            //循环显示数字页码
            int harfButtons = PagerSettings.PageButtonCount / 2;
            // The window spans harfButtons pages after the current one and harfSub before it, one
            // fewer before for even counts. With 5 buttons, both are 2.
            int harfSub = (PagerSettings.PageButtonCount % 2 == 0) ? harfButtons - 1 : harfButtons;
            for (int i = 0; i < pages; i++)
            {
                if (pages > PagerSettings.PageButtonCount)
                {
                    // Pages are skipped only when there are more than PageButtonCount. Trace with
                    // 10 pages and 5 buttons: current index 5 shows indexes 3 to 7, index 0 shows
                    // 0 to 4, and index 9 shows 5 to 9. The end tests keep a full window at either
                    // edge.
                    if ((i < CurrentPageIndex - harfSub && (pages - 1 - i) > PagerSettings.PageButtonCount - 1) //前后界限
                        || (i > CurrentPageIndex + harfButtons && i > PagerSettings.PageButtonCount - 1)) //前后界限
                        continue;
                }

                if (i == CurrentPageIndex)
                {
                    // The current page is highlighted text, not a link.
                    pagerCell.Controls.Add(new LiteralControl("<span style='color:red;font-weight:bold'>" + (i + 1).ToString() + "</span>"));
                }
                else
                {
                    LinkButton btnNumPage = new LinkButton();
                    btnNumPage.Text = (i + 1).ToString();
                    btnNumPage.CommandName = "PageEx";
                    // The zero-based index is posted as the argument, and OnRowCommand's default
                    // branch converts it back to int.
                    btnNumPage.CommandArgument = i.ToString();
                    if (this.PageButtenClick != string.Empty)
                    {
                        btnNumPage.Attributes.Add("onclick", PageButtenClick);
                    }
                    pagerCell.Controls.Add(btnNumPage);
                }
                pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            }

            if (CurrentPageIndex < pages - 1)
            {
                btnNext.Enabled = btnLast.Enabled = true;
            }
            else
            {
                btnNext.Enabled = btnLast.Enabled = false;
            }

            pagerCell.Controls.Add(btnNext);
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
            pagerCell.Controls.Add(btnLast);
            pagerCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));            
            // The jump box and GO button are added only outside edit mode.
            if (!IsEidt)
            {
                //跳转页
                pagerCell.Controls.Add(new LiteralControl("&nbsp;第&nbsp;"));
                _txtPageGo.Width = 35;
                _txtPageGo.Height = 15;
                _txtPageGo.Font.Size = pagerCell.Font.Size;
                pagerCell.Controls.Add(_txtPageGo);
                pagerCell.Controls.Add(new LiteralControl("&nbsp;页&nbsp;&nbsp;"));
                btnGo.Text = "GO";
                // Pressing Enter while the GO button has focus clicks it.
                btnGo.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                btnGo.Click += new EventHandler(btnPageGo_Click);
                btnGo.Width = 34;
                btnGo.Height = 25;
                pagerCell.Controls.Add(btnGo);
            }

            if (AutoGenerateColumns)
            {
                if (this.DtSource != null)
                {
                    pagerCell.ColumnSpan = this.Columns.Count + this.DtSource.Columns.Count;
                }
            }
            else
            {
                pagerCell.ColumnSpan = this.Columns.Count;
            }

            pagerRow.Controls.Add(pagerCell);
        }
        //页跳转事件
        void btnPageGo_Click(object sender, EventArgs e)
        {
            // The text is a one-based page number, so entering 3 selects index 2. Empty,
            // non-numeric, current and out-of-range entries are ignored. With RowCount 0 there are
            // no pages, so nothing is accepted.
            if (_txtPageGo.Text == string.Empty) return;
            int iPageGo = 0;
            if (!int.TryParse(_txtPageGo.Text.Trim(), out iPageGo)) return;
            iPageGo--;
            if (iPageGo == CurrentPageIndex) return;//页跳转
            int pages = DivRem(RowCount, PageSize);
            if (iPageGo >= 0 && iPageGo < pages)
            {
                CurrentPageIndex = iPageGo;
                DataTableBing();
            }
        }
        /// <summary>
        /// 数据实时统计
        /// </summary>
        public void DataSumRefresh()
        {
            // Recomputes SumDec for IsSum columns from the whole DtSource with DataTable.Compute.
            // Any failure sets the total to zero, including an empty table, whose sum is DBNull
            // and cannot convert. foreach casts each column to IDataField.
            foreach (IDataField df in Columns)
            {
                if (df == null) continue;
                if (df.IsSum)
                {
                    try
                    {
                        df.SumDec = Convert.ToDecimal(DtSource.Compute("Sum(" + df.ColName + ")", ""));
                    }
                    catch
                    {
                        df.SumDec = decimal.Zero;
                    }
                }
            }
        }
        /// <summary>
        /// LoadPostData always returns false, which tells ASP.NET there is no change event to
        /// raise, so this is not invoked.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// ASP.NET calls this only when the posted form contains the grid's UniqueID or the grid is
        /// registered as requiring postback data. A non-numeric value in either field makes
        /// Convert.ToInt32 throw.
        /// </summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey,
  System.Collections.Specialized.NameValueCollection postCollection)
        {
            _yy_SmartGridViewAlpha_x = string.IsNullOrEmpty(postCollection["yy_SmartGridViewAlpha_x"]) ? 0 : Convert.ToInt32(postCollection["yy_SmartGridViewAlpha_x"]);
            _yy_SmartGridViewAlpha_y = string.IsNullOrEmpty(postCollection["yy_SmartGridViewAlpha_y"]) ? 0 : Convert.ToInt32(postCollection["yy_SmartGridViewAlpha_y"]);
            return false;
        }


        #endregion
    }
    #endregion

}
