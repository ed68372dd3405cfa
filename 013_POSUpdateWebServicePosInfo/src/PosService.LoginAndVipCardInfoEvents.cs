/*
 * Extends a SOAP client proxy with twenty-three completion events and two web calls that each send
 * a branch number and return a DataTable. Each event keeps its handlers in its own private
 * delegate field through explicit add and remove accessors. Each call has a blocking form that
 * goes through Invoke and asynchronous forms that go through InvokeAsync with a lazily created
 * callback. When an asynchronous call finishes, the callback wraps the base class's completion
 * data in an operation-specific args object and passes it to a delegate field, or does nothing if
 * that field is null.
 */
namespace POSUpdate.WebServicePosInfo {
  using System.Web.Services;
  using System.ComponentModel;
  using System.Web.Services.Protocols;
  using System.Xml.Serialization;
  using System.Data;
  
  
  public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <remarks/>
    public event PosLoginCompletedEventHandler PosLoginCompleted {
      // Combining with += builds a new multicast delegate, so a handler added twice appears twice
      // in the field's invocation list.
      add { this.vn += value; }
      // Removing takes out only the last matching occurrence; removing a handler that was never
      // added leaves the field unchanged, and removing the last one sets it to null.
      remove { this.vn -= value; }
    }

    /// <remarks/>
    public event GetIshopVersionCompletedEventHandler GetIshopVersionCompleted {
      add { this.vo += value; }
      remove { this.vo -= value; }
    }

    /// <remarks/>
    public event CheckBranchCompletedEventHandler CheckBranchCompleted {
      add { this.vp += value; }
      remove { this.vp -= value; }
    }

    /// <remarks/>
    public event SetCashierPwdCompletedEventHandler SetCashierPwdCompleted {
      add { this.vq += value; }
      remove { this.vq -= value; }
    }

    /// <remarks/>
    public event GetItemSupSaleWayCompletedEventHandler GetItemSupSaleWayCompleted {
      add { this.vr += value; }
      remove { this.vr -= value; }
    }

    /// <remarks/>
    public event GetStockQueryCompletedEventHandler GetStockQueryCompleted {
      add { this.vs += value; }
      remove { this.vs -= value; }
    }

    /// <remarks/>
    public event GetItemStockQueryByKeyCompletedEventHandler GetItemStockQueryByKeyCompleted {
      add { this.vt += value; }
      remove { this.vt -= value; }
    }

    /// <remarks/>
    public event GetStockQueryByKeyCompletedEventHandler GetStockQueryByKeyCompleted {
      add { this.vu += value; }
      remove { this.vu -= value; }
    }

    /// <remarks/>
    public event GetStockQueryByKeyEBeautyCompletedEventHandler GetStockQueryByKeyEBeautyCompleted {
      add { this.vv += value; }
      remove { this.vv -= value; }
    }

    /// <remarks/>
    public event GetVipCardInfoCompletedEventHandler GetVipCardInfoCompleted {
      add { this.vw += value; }
      remove { this.vw -= value; }
    }

    /// <remarks/>
    public event GetVipCardDataCompletedEventHandler GetVipCardDataCompleted {
      add { this.vx += value; }
      remove { this.vx -= value; }
    }

    /// <remarks/>
    public event GetVipInfoCompletedEventHandler GetVipInfoCompleted {
      add { this.vy += value; }
      remove { this.vy -= value; }
    }

    /// <remarks/>
    public event CheckVipTypeIsValidCompletedEventHandler CheckVipTypeIsValidCompleted {
      add { this.vz += value; }
      remove { this.vz -= value; }
    }

    /// <remarks/>
    public event CheckVipTypeIsValidByCardIdCompletedEventHandler CheckVipTypeIsValidByCardIdCompleted {
      // Field names run on from vz into wa; every event still has its own field, and none is
      // shared between two events.
      add { this.wa += value; }
      remove { this.wa -= value; }
    }

    /// <remarks/>
    public event CheckVipTypeIsValidByCardsCompletedEventHandler CheckVipTypeIsValidByCardsCompleted {
      add { this.wb += value; }
      remove { this.wb -= value; }
    }

    /// <remarks/>
    public event GetVipCardInfoByOthersCompletedEventHandler GetVipCardInfoByOthersCompleted {
      add { this.wc += value; }
      remove { this.wc -= value; }
    }

    /// <remarks/>
    public event SavCardUpdatePassCompletedEventHandler SavCardUpdatePassCompleted {
      add { this.wd += value; }
      remove { this.wd -= value; }
    }

    /// <remarks/>
    public event GetGoodsByVipCompletedEventHandler GetGoodsByVipCompleted {
      add { this.we += value; }
      remove { this.we -= value; }
    }

    /// <remarks/>
    public event AddScoreCompletedEventHandler AddScoreCompleted {
      add { this.wf += value; }
      remove { this.wf -= value; }
    }

    /// <remarks/>
    public event GetValueTendByVipNoCompletedEventHandler GetValueTendByVipNoCompleted {
      add { this.wg += value; }
      remove { this.wg -= value; }
    }

    /// <remarks/>
    public event GetValueTendByVipNoIsExpiredCompletedEventHandler GetValueTendByVipNoIsExpiredCompleted {
      add { this.wh += value; }
      remove { this.wh -= value; }
    }

    /// <remarks/>
    public event CheckDelTendVipCompletedEventHandler CheckDelTendVipCompleted {
      add { this.wi += value; }
      remove { this.wi -= value; }
    }

    /// <remarks/>
    public event UpTendVipInfoCompletedEventHandler UpTendVipInfoCompleted {
      add { this.wj += value; }
      remove { this.wj -= value; }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.vendor.example/GetJiCiPlanListByBranchNo", RequestNamespace="http://ishop4.vendor.example/", ResponseNamespace="http://ishop4.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable GetJiCiPlanListByBranchNo(string branchNo) {
      // Invoke sends the branch number as the only parameter and blocks until the response is
      // read; the deserialized return value sits at index 0.
      object[] results = this.Invoke("GetJiCiPlanListByBranchNo", new object[] {
                  branchNo});
      // The cast throws InvalidCastException if the returned value is not a DataTable, while a
      // null value comes back as null.
      return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void GetJiCiPlanListByBranchNoAsync(string branchNo) {
      // Passes a null userState, so callers of this overload cannot tell concurrent completions
      // apart by their state.
      this.GetJiCiPlanListByBranchNoAsync(branchNo, null);
    }
    
    /// <remarks/>
    public void GetJiCiPlanListByBranchNoAsync(string branchNo, object userState) {
      // The callback is created on the first asynchronous call and reused by later ones, bound to
      // this instance's completion method.
      if ((this.GetJiCiPlanListByBranchNoOperationCompleted == null)) {
        this.GetJiCiPlanListByBranchNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanListByBranchNoOperationCompleted);
      }
      // Returns at once; the base class later calls the callback with an InvokeCompletedEventArgs
      // that carries the results, the error, the cancellation flag and the given userState.
      this.InvokeAsync("GetJiCiPlanListByBranchNo", new object[] {
                  branchNo}, this.GetJiCiPlanListByBranchNoOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs when the asynchronous call completes; if a is null, the result and any error are
    /// dropped without notice.
    /// </summary>
    private void OnGetJiCiPlanListByBranchNoOperationCompleted(object arg) {
      if ((this.a != null)) {
        // The cast holds because InvokeAsync hands the callback that type, and arg is never read
        // when a is null.
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // Error and Cancelled are passed on unchanged, so a handler must check them before it
        // relies on the results.
        this.a(this, new GetJiCiPlanListByBranchNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.vendor.example/GetJiShiInfos", RequestNamespace="http://ishop4.vendor.example/", ResponseNamespace="http://ishop4.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable GetJiShiInfos(string branchNo) {
      object[] results = this.Invoke("GetJiShiInfos", new object[] {
                  branchNo});
      // Same cast rule as the call above: a response that is not a DataTable throws, and null
      // passes through.
      return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void GetJiShiInfosAsync(string branchNo) {
      // As with the other call, a null userState goes to the full overload.
      this.GetJiShiInfosAsync(branchNo, null);
    }
    
    /// <remarks/>
    public void GetJiShiInfosAsync(string branchNo, object userState) {
      // Uses its own callback field, separate from the other call's, so each operation's
      // completion reaches its own method.
      if ((this.GetJiShiInfosOperationCompleted == null)) {
        this.GetJiShiInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiShiInfosOperationCompleted);
      }
      this.InvokeAsync("GetJiShiInfos", new object[] {
                  branchNo}, this.GetJiShiInfosOperationCompleted, userState);
    }
    
    private void OnGetJiShiInfosOperationCompleted(object arg) {
      // Checks b rather than a, so the two operations' completions go to different delegates.
      if ((this.b != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // Builds the operation-specific args from the same four values and passes this instance as
        // the sender.
        this.b(this, new GetJiShiInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
  }
}
