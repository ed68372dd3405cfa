/*
 * Builds GDI+ paths for rectangles with chosen rounded corners, and draws straight border lines on
 * chosen sides of a rectangle. CreatePath and CreateRoundRect each return a new GraphicsPath that
 * the caller owns and should dispose. Every corner is a quarter of an ellipse whose bounding box
 * is radius by radius, so the visible corner radius is half the value passed. DrawBorder does not
 * use the paths; it issues one DrawLine per requested side and reports any exception as false.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace EVMETOR.DownLoad.UI
{
    /// <summary>
    /// 快捷创建GraphicsPath.
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 辅助创建GraphicsPath,解决圆角绘制的问题.
        /// </summary>
        /// <param name="rect">区域矩形.</param>
        /// <param name="radius">圆角的半径,因为要用弧度,所以建议2的倍数.</param>
        /// <param name="style">圆角的样式.</param>
        /// <param name="correction">是否修正区域矩形,这个提供给使用绘制边框后,发现边框残缺时使用.</param>
        /// <returns> The System.Drawing.Drawing2D.GraphicsPath.</returns>   
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // Pulls the right and bottom edges in by one pixel. For example, with rect
            // (0,0,100,40), radius 8 and correction true, the top-right arc box starts at x = 100
            // - 8 - 1 = 91 and ends at 99, so a 1-pixel stroke lands inside the rect's last column
            // instead of at Right = 100.
            int correctionValue = correction ? 1 : 0;

            switch (style)
            {
                case RoundStyle.None:
                    {
                        graphicsPath.AddRectangle(rect);
                        break;
                    }
                case RoundStyle.All:
                    {
                        // GraphicsPath joins each arc to the previous one with a straight segment.
                        // Four clockwise quarter arcs starting at 180° therefore produce the top,
                        // right and bottom edges, and CloseFigure adds the left edge.
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180F, 90F);
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270F, 90F);
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0F, 90F);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90F, 90F);
                        break;
                    }
                case RoundStyle.Left:
                    {
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180F, 90F);
                        // The right edge is a full vertical line, so only the left corners curve.
                        // The path joins the end of the top-left arc to this line's start, and
                        // joins this line's end to the bottom-left arc, which starts at its 90°
                        // point on the bottom edge.
                        graphicsPath.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90F, 90F);
                        break;
                    }
                case RoundStyle.Right:
                    {
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270F, 90F);
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0F, 90F);
                        // The left side is drawn as a straight edge at rect.X with no correction.
                        // Only the right and bottom coordinates are ever shifted by
                        // correctionValue.
                        graphicsPath.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                        break;
                    }
                case RoundStyle.Top:
                    {
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180F, 90F);
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270F, 90F);
                        // The bottom edge runs from right to left, continuing the clockwise order
                        // after the top-right arc ends at the right side.
                        graphicsPath.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                        break;
                    }
                case RoundStyle.Bottom:
                    {
                        graphicsPath.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0F, 90F);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90F, 90F);
                        // The straight top edge comes last. CloseFigure then joins its right end
                        // down to the bottom-right arc's starting point, which is the right edge.
                        graphicsPath.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                        break;
                    }
            }

            // Closes the figure for every style. In the styles with rounded corners, this adds the
            // final edge back to the first point.
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        /// <summary>
        /// 创建一个GraphicsPath[圆角矩形].
        /// </summary>
        /// <param name="x">区域x坐标.</param>   
        /// <param name="y">区域y坐标.</param> 
        /// <param name="width">区域宽度.</param> 
        /// <param name="height">区域高度.</param> 
        /// <param name="radius">角度,因为绘制圆角矩形的弧度为180度到270度,到270度到360度,0度到90度,90度到180度,90度,所以这个值需要为偶数.</param> 
        /// <returns> The System.Drawing.Drawing2D.GraphicsPath.</returns>  
        public static GraphicsPath CreateRoundRect(float x, float y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            // Width and height are used directly as the right and bottom coordinates, not added to
            // x and y. With x=0, y=0, width=100, height=40 and radius=10, the arc boxes start at
            // (0,0), (90,0), (90,30) and (0,30).
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// 绘制边框.
        /// </summary>  
        /// <param name="graphics">绘图图面.</param>  
        /// <param name="rect">区域.</param>
        /// <param name="drawBorderStyle">是边框位置的类型.</param> 
        /// <param name="pen">画笔.</param> 
        /// <returns>成功返回ture,失败的话返回false.</returns>   
        public static bool DrawBorder(Graphics graphics, Rectangle rect, DrawBorderStyle drawBorderStyle, Pen pen)
        {
            try
            {
                switch (drawBorderStyle)
                {
                    case DrawBorderStyle.All:
                        {
                            // Lines are drawn at rect.Right and rect.Bottom, which equal X + Width
                            // and Y + Height. For a Rectangle these lie one pixel beyond the last
                            // covered column and row.
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.Right, rect.Y));
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.X, rect.Bottom));
                            graphics.DrawLine(pen, new Point(rect.Right, rect.Y), new Point(rect.Right, rect.Bottom));
                            graphics.DrawLine(pen, new Point(rect.X, rect.Bottom), new Point(rect.Right, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.Left:
                        {
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.X, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.Right:
                        {
                            graphics.DrawLine(pen, new Point(rect.Right, rect.Y), new Point(rect.Right, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.Top:
                        {
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.Right, rect.Y));
                            break;
                        }
                    case DrawBorderStyle.Bottom:
                        {
                            graphics.DrawLine(pen, new Point(rect.X, rect.Bottom), new Point(rect.Right, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.LeftRight:
                        {
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.X, rect.Bottom));
                            graphics.DrawLine(pen, new Point(rect.Right, rect.Y), new Point(rect.Right, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.TopBottom:
                        {
                            graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.Right, rect.Y));
                            graphics.DrawLine(pen, new Point(rect.X, rect.Bottom), new Point(rect.Right, rect.Bottom));
                            break;
                        }
                    case DrawBorderStyle.None:
                        {
                            // No lines are drawn, and the method still returns true. Any enum
                            // value not listed above also falls through the switch and returns
                            // true.
                            break;
                        }
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception from the drawing calls, such as one caused by a null graphics or
                // pen, is swallowed here and reported only as false.
                return false;
            }
        }
    }
}
