/*
 * Declares a modal-dialog contract, and an extension of it that also exposes the data-grid rows
 * the user selected.
 */
using System.Windows.Forms;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Implement
{
    /// <summary>
    /// 窗体接口
    /// </summary>
    public interface IForm
    {
        DialogResult ShowDialog();
    }

    /// <summary>
    /// 选择行接口
    /// </summary>
    public interface ISend:IForm
    {
        DataGridViewRow[] ArrSelectedRow { get; }
    }
}
