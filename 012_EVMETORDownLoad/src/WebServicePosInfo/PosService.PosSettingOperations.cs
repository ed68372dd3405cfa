/*
 * Client proxy methods that send named SOAP operations over HTTP to a point-of-sale settings
 * service and hand back the first element of each reply, cast to the method's declared type. Every
 * operation comes in three forms: a blocking call through the base class's Invoke, a pair of async
 * overloads that pass the same argument array to InvokeAsync, and a private completion handler
 * that turns the base class's InvokeCompletedEventArgs into the operation's own typed event args.
 * The async path keeps one callback field per operation, built on first use and reused after that.
 * The only ordering the code needs is that a caller subscribes to an operation's Completed event
 * before that call finishes, because a completion with no subscriber is dropped.
 */
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EVMETOR.DownLoad.WebServicePosInfo
{
    public partial class PosService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Blocking upload. The attribute supplies the SOAPAction header and the request and
        /// response namespaces. Wrapped/Literal means the four parameters travel as literal child
        /// elements of one wrapper element, with the byte array written as base64 text. The
        /// attribute sets no RequestElementName, so the wrapper element takes the C# method name,
        /// and renaming the method changes the XML sent.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosSetting", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosSetting(string branchNo, string posId, [XmlElement(DataType = "base64Binary")] byte[] bytes, int setType)
        {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name exactly. The values are paired with parameters by position, so
            // the array order must follow the declared parameter order.
            object[] results = Invoke("UploadPosSetting", new object[] { branchNo, posId, bytes, setType });
            // Index 0 holds the return value of the reply. A server fault comes out as an
            // exception from Invoke rather than as false, so a false result here means the service
            // itself answered false.
            return (bool)results[0];
        }

        /// <summary>
        /// Shorthand for the overload below with a null userState, so completions of calls made
        /// this way carry no caller token.
        /// </summary>
        public void UploadPosSettingAsync(string branchNo, string posId, byte[] bytes, int setType)
        {
            UploadPosSettingAsync(branchNo, posId, bytes, setType, null);
        }

        /// <summary>
        /// Starts the request and returns at once. userState comes back unchanged in the completed
        /// event args, which lets a caller tell several outstanding uploads apart.
        /// </summary>
        public void UploadPosSettingAsync(string branchNo, string posId, byte[] bytes, int setType, object userState)
        {
            // The delegate is built only on the first async call and stored in the field. Later
            // calls reuse that one callback instead of allocating a new one each time.
            if ((UploadPosSettingOperationCompleted == null))
            {
                UploadPosSettingOperationCompleted = new SendOrPostCallback(OnUploadPosSettingOperationCompleted);
            }
            // InvokeAsync posts the completion through the synchronization context captured when
            // the call started. From a UI thread, the handler below therefore runs back on that
            // thread.
            InvokeAsync("UploadPosSetting", new object[] { branchNo, posId, bytes, setType }, UploadPosSettingOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for the upload above. arg is the InvokeCompletedEventArgs built by
        /// InvokeAsync, and this method repackages its results, error, cancel flag and user state
        /// into the typed args.
        /// </summary>
        private void OnUploadPosSettingOperationCompleted(object arg)
        {
            // With no subscriber the outcome is simply discarded, including any error, so an async
            // call with no handler attached fails silently.
            if ((UploadPosSettingCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // The whole Results array is handed on together with Error. A failed call
                // therefore still raises the event, and a subscriber has to check Error before
                // using a result.
                UploadPosSettingCompleted(this, new UploadPosSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Upload with a fifth trailing parameter, oper_id, sent under its own SOAPAction. It and
        /// UploadPosSetting are distinct operations on the wire, and neither method calls the
        /// other.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosSettings", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosSettings(string branchNo, string posId, [XmlElement(DataType = "base64Binary")] byte[] bytes, int setType, string oper_id)
        {
            // Five values in declared order. Moving oper_id earlier in the array would bind it to
            // the wrong element in the request.
            object[] results = Invoke("UploadPosSettings", new object[] {
                        branchNo,
                        posId,
                        bytes,
                        setType,
                        oper_id});
            // Unboxed directly to bool, as in the single-setting upload.
            return ((bool)(results[0]));
        }

        public void UploadPosSettingsAsync(string branchNo, string posId, byte[] bytes, int setType, string oper_id)
        {
            UploadPosSettingsAsync(branchNo, posId, bytes, setType, oper_id, null);
        }

        /// <summary>
        /// Uses its own callback field and Completed event, separate from the single-setting
        /// upload, so subscribers to one never see completions of the other.
        /// </summary>
        public void UploadPosSettingsAsync(string branchNo, string posId, byte[] bytes, int setType, string oper_id, object userState)
        {
            // Same lazy creation as the other operations, keyed to this operation's field.
            if ((UploadPosSettingsOperationCompleted == null))
            {
                UploadPosSettingsOperationCompleted = new SendOrPostCallback(OnUploadPosSettingsOperationCompleted);
            }
            InvokeAsync("UploadPosSettings", new object[] {
                        branchNo,
                        posId,
                        bytes,
                        setType,
                        oper_id}, UploadPosSettingsOperationCompleted, userState);
        }

        /// <summary>
        /// Raised only for calls started through UploadPosSettingsAsync, since only that method
        /// passes this callback to InvokeAsync.
        /// </summary>
        private void OnUploadPosSettingsOperationCompleted(object arg)
        {
            if ((UploadPosSettingsCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosSettingsCompleted(this, new UploadPosSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a whole DataTable plus a branch number. The XmlSerializer writes the table through
        /// its own XML support, and a table with no TableName cannot be serialized, so Invoke
        /// throws while building the request in that case.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosFuncKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosFuncKeys(System.Data.DataTable dt, string branchNo)
        {
            // Table first and branch number second, matching the declared parameter order.
            object[] results = Invoke("UploadPosFuncKeys", new object[] {
                        dt,
                        branchNo});
            return ((bool)(results[0]));
        }

        public void UploadPosFuncKeysAsync(System.Data.DataTable dt, string branchNo)
        {
            UploadPosFuncKeysAsync(dt, branchNo, null);
        }

        public void UploadPosFuncKeysAsync(System.Data.DataTable dt, string branchNo, object userState)
        {
            // Callback field for this operation, filled on first use as in the other async
            // starters.
            if ((UploadPosFuncKeysOperationCompleted == null))
            {
                UploadPosFuncKeysOperationCompleted = new SendOrPostCallback(OnUploadPosFuncKeysOperationCompleted);
            }
            InvokeAsync("UploadPosFuncKeys", new object[] {
                        dt,
                        branchNo}, UploadPosFuncKeysOperationCompleted, userState);
        }

        private void OnUploadPosFuncKeysOperationCompleted(object arg)
        {
            // Only subscribers to UploadPosFuncKeysCompleted are notified.
            if ((UploadPosFuncKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosFuncKeysCompleted(this, new UploadPosFuncKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as UploadPosFuncKeys but a separate operation name and SOAPAction. The server
        /// therefore receives the two as different operations, and the client paths share nothing
        /// beyond the base class.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosFuncDiyKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosFuncDiyKeys(System.Data.DataTable dt, string branchNo)
        {
            // Argument order is table then branch number, as in the other branch-scoped uploads.
            object[] results = Invoke("UploadPosFuncDiyKeys", new object[] {
                        dt,
                        branchNo});
            return ((bool)(results[0]));
        }

        public void UploadPosFuncDiyKeysAsync(System.Data.DataTable dt, string branchNo)
        {
            UploadPosFuncDiyKeysAsync(dt, branchNo, null);
        }

        public void UploadPosFuncDiyKeysAsync(System.Data.DataTable dt, string branchNo, object userState)
        {
            // Lazily created callback, reused by every later DiyKeys upload from this proxy
            // instance.
            if ((UploadPosFuncDiyKeysOperationCompleted == null))
            {
                UploadPosFuncDiyKeysOperationCompleted = new SendOrPostCallback(OnUploadPosFuncDiyKeysOperationCompleted);
            }
            InvokeAsync("UploadPosFuncDiyKeys", new object[] {
                        dt,
                        branchNo}, UploadPosFuncDiyKeysOperationCompleted, userState);
        }

        private void OnUploadPosFuncDiyKeysOperationCompleted(object arg)
        {
            if ((UploadPosFuncDiyKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosFuncDiyKeysCompleted(this, new UploadPosFuncDiyKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Read operation. The return attribute makes the serializer treat the reply element as
        /// base64 text and decode it back into a byte array.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosSettings", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosSettings(string branchNo, string posId)
        {
            object[] results = Invoke("GetPosSettings", new object[] {
                        branchNo,
                        posId});
            // Casting null to byte[] yields null rather than throwing, so a missing result reaches
            // the caller as a null array to check before use.
            return ((byte[])(results[0]));
        }

        public void GetPosSettingsAsync(string branchNo, string posId)
        {
            GetPosSettingsAsync(branchNo, posId, null);
        }

        /// <summary>
        /// Async read; the decoded array reaches subscribers through the typed completed args.
        /// </summary>
        public void GetPosSettingsAsync(string branchNo, string posId, object userState)
        {
            if ((GetPosSettingsOperationCompleted == null))
            {
                GetPosSettingsOperationCompleted = new SendOrPostCallback(OnGetPosSettingsOperationCompleted);
            }
            InvokeAsync("GetPosSettings", new object[] {
                        branchNo,
                        posId}, GetPosSettingsOperationCompleted, userState);
        }

        private void OnGetPosSettingsOperationCompleted(object arg)
        {
            if ((GetPosSettingsCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosSettingsCompleted(this, new GetPosSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends posId then strWhere as two text elements and reads the reply back as a DataTable.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosInfoList", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosInfoList(string posId, string strWhere)
        {
            object[] results = Invoke("GetPosInfoList", new object[] {
                        posId,
                        strWhere});
            // A reference-type cast lets a null result through. The bool casts on the upload calls
            // would instead throw NullReferenceException when unboxing a null.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosInfoListAsync(string posId, string strWhere)
        {
            GetPosInfoListAsync(posId, strWhere, null);
        }

        /// <summary>
        /// Callback is shared by every GetPosInfoList async call on this instance; userState is the
        /// only per-call distinction.
        /// </summary>
        public void GetPosInfoListAsync(string posId, string strWhere, object userState)
        {
            if ((GetPosInfoListOperationCompleted == null))
            {
                GetPosInfoListOperationCompleted = new SendOrPostCallback(OnGetPosInfoListOperationCompleted);
            }
            InvokeAsync("GetPosInfoList", new object[] {
                        posId,
                        strWhere}, GetPosInfoListOperationCompleted, userState);
        }

        private void OnGetPosInfoListOperationCompleted(object arg)
        {
            if ((GetPosInfoListCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosInfoListCompleted(this, new GetPosInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a single int. It goes out as the element's text, so for example setType 3 is
        /// written as the text 3 inside the wrapper.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosSetting", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetPosSetting(int setType)
        {
            object[] results = Invoke("GetPosSetting", new object[] {
                        setType});
            // Same base64 decoding and null behaviour as GetPosSettings.
            return ((byte[])(results[0]));
        }

        public void GetPosSettingAsync(int setType)
        {
            GetPosSettingAsync(setType, null);
        }

        /// <summary>
        /// Async form of the single-int read; the int is boxed into the argument array.
        /// </summary>
        public void GetPosSettingAsync(int setType, object userState)
        {
            if ((GetPosSettingOperationCompleted == null))
            {
                GetPosSettingOperationCompleted = new SendOrPostCallback(OnGetPosSettingOperationCompleted);
            }
            InvokeAsync("GetPosSetting", new object[] {
                        setType}, GetPosSettingOperationCompleted, userState);
        }

        private void OnGetPosSettingOperationCompleted(object arg)
        {
            if ((GetPosSettingCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosSettingCompleted(this, new GetPosSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Upload that sends only the table, with no branch number element in the request, unlike
        /// UploadPosFuncKeys.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosFuncKey", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosFuncKey(System.Data.DataTable dt)
        {
            // A one-element argument array, because the operation declares one parameter.
            object[] results = Invoke("UploadPosFuncKey", new object[] {
                        dt});
            return ((bool)(results[0]));
        }

        public void UploadPosFuncKeyAsync(System.Data.DataTable dt)
        {
            UploadPosFuncKeyAsync(dt, null);
        }

        public void UploadPosFuncKeyAsync(System.Data.DataTable dt, object userState)
        {
            if ((UploadPosFuncKeyOperationCompleted == null))
            {
                UploadPosFuncKeyOperationCompleted = new SendOrPostCallback(OnUploadPosFuncKeyOperationCompleted);
            }
            InvokeAsync("UploadPosFuncKey", new object[] {
                        dt}, UploadPosFuncKeyOperationCompleted, userState);
        }

        private void OnUploadPosFuncKeyOperationCompleted(object arg)
        {
            if ((UploadPosFuncKeyCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosFuncKeyCompleted(this, new UploadPosFuncKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The operation has no parameters, so the request wrapper carries no child elements and
        /// only the reply table matters.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosFuncKey", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosFuncKey()
        {
            // An empty argument array stands for zero parameters; Invoke still needs an array to
            // match against the method's parameter list.
            object[] results = Invoke("GetPosFuncKey", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosFuncKeyAsync()
        {
            GetPosFuncKeyAsync(null);
        }

        public void GetPosFuncKeyAsync(object userState)
        {
            if ((GetPosFuncKeyOperationCompleted == null))
            {
                GetPosFuncKeyOperationCompleted = new SendOrPostCallback(OnGetPosFuncKeyOperationCompleted);
            }
            // Parameterless operations still pass an empty array to InvokeAsync, so only userState
            // differs between calls.
            InvokeAsync("GetPosFuncKey", new object[0], GetPosFuncKeyOperationCompleted, userState);
        }

        private void OnGetPosFuncKeyOperationCompleted(object arg)
        {
            if ((GetPosFuncKeyCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosFuncKeyCompleted(this, new GetPosFuncKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Read that sends the branch number as its only element and returns a DataTable. Compare
        /// GetPosFuncKey, which sends nothing.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosFuncKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosFuncKeys(string branchNo)
        {
            object[] results = Invoke("GetPosFuncKeys", new object[] {
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosFuncKeysAsync(string branchNo)
        {
            GetPosFuncKeysAsync(branchNo, null);
        }

        public void GetPosFuncKeysAsync(string branchNo, object userState)
        {
            // Lazy callback set-up, as in the other operations.
            if ((GetPosFuncKeysOperationCompleted == null))
            {
                GetPosFuncKeysOperationCompleted = new SendOrPostCallback(OnGetPosFuncKeysOperationCompleted);
            }
            InvokeAsync("GetPosFuncKeys", new object[] {
                        branchNo}, GetPosFuncKeysOperationCompleted, userState);
        }

        private void OnGetPosFuncKeysOperationCompleted(object arg)
        {
            if ((GetPosFuncKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosFuncKeysCompleted(this, new GetPosFuncKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The Invoke string must equal this method's name, GetFuncDiyKeys, while the server routes
        /// by the SOAPAction in the attribute. Both must be kept in step when renaming.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetFuncDiyKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetFuncDiyKeys(string branchNo)
        {
            object[] results = Invoke("GetFuncDiyKeys", new object[] {
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetFuncDiyKeysAsync(string branchNo)
        {
            GetFuncDiyKeysAsync(branchNo, null);
        }

        public void GetFuncDiyKeysAsync(string branchNo, object userState)
        {
            // Separate callback field and event for this read.
            if ((GetFuncDiyKeysOperationCompleted == null))
            {
                GetFuncDiyKeysOperationCompleted = new SendOrPostCallback(OnGetFuncDiyKeysOperationCompleted);
            }
            InvokeAsync("GetFuncDiyKeys", new object[] {
                        branchNo}, GetFuncDiyKeysOperationCompleted, userState);
        }

        private void OnGetFuncDiyKeysOperationCompleted(object arg)
        {
            if ((GetFuncDiyKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetFuncDiyKeysCompleted(this, new GetFuncDiyKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Branch-scoped table upload with the same argument layout as UploadPosFuncKeys, table
        /// then branch number, under its own operation name.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosPluKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosPluKeys(System.Data.DataTable dt, string branchNo)
        {
            // Two values in declared order.
            object[] results = Invoke("UploadPosPluKeys", new object[] {
                        dt,
                        branchNo});
            return ((bool)(results[0]));
        }

        public void UploadPosPluKeysAsync(System.Data.DataTable dt, string branchNo)
        {
            UploadPosPluKeysAsync(dt, branchNo, null);
        }

        public void UploadPosPluKeysAsync(System.Data.DataTable dt, string branchNo, object userState)
        {
            if ((UploadPosPluKeysOperationCompleted == null))
            {
                UploadPosPluKeysOperationCompleted = new SendOrPostCallback(OnUploadPosPluKeysOperationCompleted);
            }
            InvokeAsync("UploadPosPluKeys", new object[] {
                        dt,
                        branchNo}, UploadPosPluKeysOperationCompleted, userState);
        }

        private void OnUploadPosPluKeysOperationCompleted(object arg)
        {
            if ((UploadPosPluKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosPluKeysCompleted(this, new UploadPosPluKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Single-table upload without a branch number, the counterpart of UploadPosPluKeys.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/UploadPosPluKey", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UploadPosPluKey(System.Data.DataTable dt)
        {
            object[] results = Invoke("UploadPosPluKey", new object[] {
                        dt});
            return ((bool)(results[0]));
        }

        public void UploadPosPluKeyAsync(System.Data.DataTable dt)
        {
            UploadPosPluKeyAsync(dt, null);
        }

        public void UploadPosPluKeyAsync(System.Data.DataTable dt, object userState)
        {
            // Created on the first async call only.
            if ((UploadPosPluKeyOperationCompleted == null))
            {
                UploadPosPluKeyOperationCompleted = new SendOrPostCallback(OnUploadPosPluKeyOperationCompleted);
            }
            InvokeAsync("UploadPosPluKey", new object[] {
                        dt}, UploadPosPluKeyOperationCompleted, userState);
        }

        private void OnUploadPosPluKeyOperationCompleted(object arg)
        {
            if ((UploadPosPluKeyCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                UploadPosPluKeyCompleted(this, new UploadPosPluKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Read that sends the branch number and returns a DataTable, which may be null when the
        /// reply carries none.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosPluKeys", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosPluKeys(string branchNo)
        {
            object[] results = Invoke("GetPosPluKeys", new object[] {
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosPluKeysAsync(string branchNo)
        {
            GetPosPluKeysAsync(branchNo, null);
        }

        public void GetPosPluKeysAsync(string branchNo, object userState)
        {
            if ((GetPosPluKeysOperationCompleted == null))
            {
                GetPosPluKeysOperationCompleted = new SendOrPostCallback(OnGetPosPluKeysOperationCompleted);
            }
            // Branch number is the only argument sent.
            InvokeAsync("GetPosPluKeys", new object[] {
                        branchNo}, GetPosPluKeysOperationCompleted, userState);
        }

        private void OnGetPosPluKeysOperationCompleted(object arg)
        {
            if ((GetPosPluKeysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosPluKeysCompleted(this, new GetPosPluKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless read returning a DataTable.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosPluKey", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosPluKey()
        {
            object[] results = Invoke("GetPosPluKey", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosPluKeyAsync()
        {
            GetPosPluKeyAsync(null);
        }

        public void GetPosPluKeyAsync(object userState)
        {
            if ((GetPosPluKeyOperationCompleted == null))
            {
                GetPosPluKeyOperationCompleted = new SendOrPostCallback(OnGetPosPluKeyOperationCompleted);
            }
            // Empty argument array, as for every operation without parameters.
            InvokeAsync("GetPosPluKey", new object[0], GetPosPluKeyOperationCompleted, userState);
        }

        private void OnGetPosPluKeyOperationCompleted(object arg)
        {
            if ((GetPosPluKeyCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosPluKeyCompleted(this, new GetPosPluKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a string. In wrapped literal style the parameter names become element names, so
        /// branchNO and PosID, cased differently from the other methods, are written as they stand,
        /// and renaming them changes the XML sent.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetMaxSaleflow", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetMaxSaleflow(string branchNO, string PosID)
        {
            // Branch first, POS id second.
            object[] results = Invoke("GetMaxSaleflow", new object[] {
                        branchNO,
                        PosID});
            // The string cast passes null through unchanged.
            return ((string)(results[0]));
        }

        public void GetMaxSaleflowAsync(string branchNO, string PosID)
        {
            GetMaxSaleflowAsync(branchNO, PosID, null);
        }

        public void GetMaxSaleflowAsync(string branchNO, string PosID, object userState)
        {
            if ((GetMaxSaleflowOperationCompleted == null))
            {
                GetMaxSaleflowOperationCompleted = new SendOrPostCallback(OnGetMaxSaleflowOperationCompleted);
            }
            InvokeAsync("GetMaxSaleflow", new object[] {
                        branchNO,
                        PosID}, GetMaxSaleflowOperationCompleted, userState);
        }

        private void OnGetMaxSaleflowOperationCompleted(object arg)
        {
            if ((GetMaxSaleflowCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetMaxSaleflowCompleted(this, new GetMaxSaleflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless list read returning a DataTable.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetPosList", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosList()
        {
            object[] results = Invoke("GetPosList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetPosListAsync()
        {
            GetPosListAsync(null);
        }

        public void GetPosListAsync(object userState)
        {
            // Lazily created callback for the list read.
            if ((GetPosListOperationCompleted == null))
            {
                GetPosListOperationCompleted = new SendOrPostCallback(OnGetPosListOperationCompleted);
            }
            InvokeAsync("GetPosList", new object[0], GetPosListOperationCompleted, userState);
        }

        private void OnGetPosListOperationCompleted(object arg)
        {
            if ((GetPosListCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetPosListCompleted(this, new GetPosListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless read returning a DataTable, structured the same as GetPosList.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetBranchList", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetBranchList()
        {
            object[] results = Invoke("GetBranchList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetBranchListAsync()
        {
            GetBranchListAsync(null);
        }

        public void GetBranchListAsync(object userState)
        {
            if ((GetBranchListOperationCompleted == null))
            {
                GetBranchListOperationCompleted = new SendOrPostCallback(OnGetBranchListOperationCompleted);
            }
            // No arguments; userState alone identifies the call.
            InvokeAsync("GetBranchList", new object[0], GetBranchListOperationCompleted, userState);
        }

        private void OnGetBranchListOperationCompleted(object arg)
        {
            if ((GetBranchListCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetBranchListCompleted(this, new GetBranchListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends three strings in the order branch number, POS id, MAC address, and reads a
        /// DataTable back.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetMacAddr", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMacAddr(string branchNo, string posId, string macAddr)
        {
            // The array order must match the three declared parameters, or the values land in the
            // wrong elements.
            object[] results = Invoke("GetMacAddr", new object[] {
                        branchNo,
                        posId,
                        macAddr});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetMacAddrAsync(string branchNo, string posId, string macAddr)
        {
            GetMacAddrAsync(branchNo, posId, macAddr, null);
        }

        public void GetMacAddrAsync(string branchNo, string posId, string macAddr, object userState)
        {
            if ((GetMacAddrOperationCompleted == null))
            {
                GetMacAddrOperationCompleted = new SendOrPostCallback(OnGetMacAddrOperationCompleted);
            }
            // Same three values in the same order as the blocking call.
            InvokeAsync("GetMacAddr", new object[] {
                        branchNo,
                        posId,
                        macAddr}, GetMacAddrOperationCompleted, userState);
        }

        private void OnGetMacAddrOperationCompleted(object arg)
        {
            if ((GetMacAddrCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetMacAddrCompleted(this, new GetMacAddrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends posId and posMac as two text elements and returns a single string.
        /// </summary>
        [SoapDocumentMethod("http://possvc.example/GetOtherPosMac", RequestNamespace = "http://possvc.example/", ResponseNamespace = "http://possvc.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetOtherPosMac(string posId, string posMac)
        {
            object[] results = Invoke("GetOtherPosMac", new object[] {
                        posId,
                        posMac});
            // A null result is passed through as null by the string cast.
            return ((string)(results[0]));
        }

        public void GetOtherPosMacAsync(string posId, string posMac)
        {
            GetOtherPosMacAsync(posId, posMac, null);
        }

        public void GetOtherPosMacAsync(string posId, string posMac, object userState)
        {
            if ((GetOtherPosMacOperationCompleted == null))
            {
                GetOtherPosMacOperationCompleted = new SendOrPostCallback(OnGetOtherPosMacOperationCompleted);
            }
            // Two arguments in declared order plus the callback built above.
            InvokeAsync("GetOtherPosMac", new object[] {
                        posId,
                        posMac}, GetOtherPosMacOperationCompleted, userState);
        }

        private void OnGetOtherPosMacOperationCompleted(object arg)
        {
            // As with every operation here, nothing is reported unless a handler is attached.
            if ((GetOtherPosMacCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                GetOtherPosMacCompleted(this, new GetOtherPosMacCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
