/*
 * Holds one internal constant with a client-side script block for controls in this assembly to
 * write into pages; the C# class does nothing else. The script toggles a row's CSS class against a
 * saved OldClass attribute and restores the first other row still carrying the highlight class. It
 * clicks checkboxes whose ids end in checkitem twice with the isInvokeClickCheckItem flag cleared,
 * and it widens a table and its last header cell to fill a wider container div. It also opens a
 * modal dialog whose callback writes the returned value into a textbox and posts it back,
 * validates edited text by GlobalFormatType name, and caps input by byte length.
 */
using System;
using System.Web;


namespace EVMETOR.WebControl
{
    /// <summary>
    /// 公用的客户端JavaScript代码
    /// </summary>
    public class JavaScriptConstant
    {
        /// <summary>
        /// CheckTextEdit returns true if the element is missing. Otherwise it puts the title
        /// attribute back as the value, refocuses and returns false when the input equals the title
        /// ignoring case, a date fails checkDate1, or a quantity, money, price or rate value fails
        /// the digits-and-optional-dot pattern (leading minus only when NegativeNum is given),
        /// exceeds 12 characters before the dot or overall without one, or parses equal to the
        /// title. A dot-free quantity or money of 99999 or more needs confirmation. GetByteLength
        /// counts codes above 255 as 2, so 'ab' plus one CJK character is 4 and SetByteMaxLen(id,
        /// 3) keeps 'ab'.
        /// </summary>
        internal const string JsGridViewContent = @"<script type=""text/javascript"">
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
        </script>";
    }
}
