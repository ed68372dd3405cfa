/*
 * Builds a script block that, once the page is ready, copies a grid's thead markup into a new
 * table inside a separate header div, hides the original thead, and makes that header track
 * horizontal scrolling of the body div. The three IDs are concatenated into the closing jQuery
 * ready call as single-quoted string literals, so the script needs jQuery loaded before it runs.
 */
using System.Web;

namespace EVMETOR.WebControl
{
    public class JavaScriptRootHeader
    {
        /// <summary>
        /// The two div IDs and the grid ID are only embedded in the returned text; nothing is
        /// registered with the page here.
        /// </summary>
        public static string JsCreateRootHeader(string gvTableHeaderDIV_ID, string gridViewID, string gvTableBodyDIV_ID)
        {
            // RootHeader gives up, leaving the thead visible, when an ID is empty or the thead has
            // no markup. While scrollLeft is above 0, the body gets top padding equal to the
            // header div's height, falling back to 27px if that height is missing or not positive.
            // The header is then absolutely positioned at minus scrollLeft inside a relative
            // parent with horizontal overflow hidden; at 0 both revert. In Chrome the last header
            // cell is first widened by 1px.
            string tsrHeaderScript = @"<script type=""text/javascript""  language=""javascript"">
             //<![CDATA[

             //获取GridView表头，固定
            function RootHeader(THeaderID, GridViewID) {
                if (GridViewID == '' || THeaderID == '') return false;
                var tHtml = $('#' + GridViewID + '>thead').html();
                if (tHtml == ''|| tHtml == undefined) return false;

                var HeaderHtml = ""<table id='tableHeaderGV'style='width:0px; height:27px;' class='detalist'>"";
                HeaderHtml+= tHtml;
                HeaderHtml+=""</table>"";
//                 $('#' + GridViewID + '>thead>tr>th:visible').each(function(){
//                   $(this).width($(this).width() + 2); 
//                });
                $('#' + GridViewID + '>thead').hide();
                $('#' + THeaderID).html(HeaderHtml);
            }
         
            function DivOnScroll(gvTableHeaderDIV_ID, gvTableBodyDIV_ID) {
                if (/Chrome/g.test(navigator.userAgent)) {
                    $('table th:last', '#' + gvTableHeaderDIV_ID).width($('table th:last', '#' + gvTableHeaderDIV_ID).width() + 1);
                }
                $('#' + gvTableBodyDIV_ID).removeClass(""MessageList"");
                $('#' + gvTableBodyDIV_ID).on('scroll', function() {
                    
                    if ($('#' + gvTableBodyDIV_ID).scrollLeft() > 0) {
                        var gvth=27;
                        var gvthele=$('#'+gvTableHeaderDIV_ID);
                        if(gvthele && gvthele.length>0){
                            gvth=gvthele.height();
                            if(!gvth || gvth<=0)
                                gvth=27;
                        }
                        $(this).css('padding-top', gvth+'px');
                        $('#' + gvTableHeaderDIV_ID).parent().css({ 'position': 'relative', 'overflow-x': 'hidden' });
                        $('#' + gvTableHeaderDIV_ID).css({ 'left': -$(this).scrollLeft(), 'position': 'absolute' });
                    } else {
                        $(this).css('padding-top', '0');
                        $('#' + gvTableHeaderDIV_ID).css({ 'left': 0, 'position': 'static' });
                    }
                });
             }
        
            function SetHeader(THeaderID, GridViewID, gvTableBodyDIV_ID) {
                //console.log(THeaderID+','+GridViewID+','+gvTableBodyDIV_ID);
                RootHeader(THeaderID, GridViewID);
                DivOnScroll(THeaderID, gvTableBodyDIV_ID);
             }

            $(function() {
                 RootHeader('" + gvTableHeaderDIV_ID + @"', '" + gridViewID + @"');
DivOnScroll('" + gvTableHeaderDIV_ID + @"', '" + gvTableBodyDIV_ID + @"');});//]]></script>";
            return tsrHeaderScript;
        }
    }
}
