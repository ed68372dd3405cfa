/*
 * Extends the PosService SOAP client with twenty-seven public completion events, each keeping its
 * handler list in its own delegate field, fh through gh. Every add and remove accessor follows the
 * same lock-free pattern: read the field, build a new immutable list with Delegate.Combine or
 * Delegate.Remove, and publish it with Interlocked.CompareExchange. If another thread changed the
 * field in the meantime, the accessor retries from the newer list. Subscribing or unsubscribing
 * only replaces the field's delegate and starts no request.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers to the UpdateJiCiPackageSheet completion. Both accessors below read and
        /// replace field fh as a whole and never edit the delegate it holds.
        /// </summary>
        public event UpdateJiCiPackageSheetCompletedEventHandler UpdateJiCiPackageSheetCompleted
        {
            // Adds value with an optimistic retry loop instead of a lock, so threads subscribing
            // at once never block. A thread repeats its work only when it loses a race for fh.
            add
            {
                // Snapshot of the current list. It may be out of date by the time it is used; the
                // CompareExchange test below detects that and forces another pass.
                UpdateJiCiPackageSheetCompletedEventHandler a = fh;
                UpdateJiCiPackageSheetCompletedEventHandler b;

                // The body always runs at least once. The loop ends only when the exchange
                // happened against exactly the list the new one was built from.
                do
                {
                    // b keeps the list the new one is derived from, because a is overwritten by
                    // the exchange result and the two are compared at the end.
                    b = a;
                    // Delegate.Combine never alters b; it returns a new delegate whose invocation
                    // list is b's followed by value's. With b null it returns value, and with
                    // value null it returns b, so the first subscriber and a null subscription
                    // need no special case. The cast is needed because Combine returns the base
                    // Delegate type.
                    UpdateJiCiPackageSheetCompletedEventHandler c =
                        (UpdateJiCiPackageSheetCompletedEventHandler)
                        Delegate.Combine(b, value);
                    // Stores c into fh only if fh still holds b, and always returns what fh held.
                    // Example: fh holds [H1] and this call builds [H1, H2]. If another thread
                    // meanwhile stored [H1, H3], the exchange returns [H1, H3], which differs from
                    // b. The next pass then builds [H1, H3, H2], so neither addition is lost.
                    a = System.Threading.Interlocked.CompareExchange(ref fh, c, b);
                } while ((object) a != (object) b);
            }

            // Removes value with the same read, rebuild and compare-exchange retry pattern as the
            // add accessor, against the same field fh.
            remove
            {
                // Both accessors must name the same field. If one pointed elsewhere, a handler
                // added here could never be removed.
                UpdateJiCiPackageSheetCompletedEventHandler a = fh;
                UpdateJiCiPackageSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    // Delegate.Remove deletes the last occurrence of value's invocation list from
                    // b and returns a new delegate, or null when nothing remains. If value is
                    // absent or null, b itself comes back, the exchange stores the same reference
                    // and the loop ends after one pass. Example: [A, B, A] minus A gives [A, B].
                    UpdateJiCiPackageSheetCompletedEventHandler c =
                        (UpdateJiCiPackageSheetCompletedEventHandler)
                        Delegate.Remove(b, value);
                    // The loop condition casts a and b to object, so it tests reference identity,
                    // the same test CompareExchange uses. Delegate equality would treat two
                    // distinct lists with equal contents as equal and could end the loop although
                    // c was never stored.
                    a = System.Threading.Interlocked.CompareExchange(ref fh, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the AddJiCiPackageSheet completion, kept in field fi and updated by the
        /// same lock-free accessors as the event above.
        /// </summary>
        public event AddJiCiPackageSheetCompletedEventHandler AddJiCiPackageSheetCompleted
        {
            add
            {
                AddJiCiPackageSheetCompletedEventHandler a = fi;
                AddJiCiPackageSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    // Handlers run in the order they were added, since Combine appends value after
                    // the existing list. Adding the same handler twice makes it appear, and run,
                    // twice.
                    AddJiCiPackageSheetCompletedEventHandler c =
                        (AddJiCiPackageSheetCompletedEventHandler) Delegate.Combine(b,
                                                                                    value);
                    // On a failed exchange a already holds the newer list, so the next pass starts
                    // from it without reading fi again.
                    a = System.Threading.Interlocked.CompareExchange(ref fi, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fi. A handler that was added twice loses only one copy per call
            // here.
            remove
            {
                AddJiCiPackageSheetCompletedEventHandler a = fi;
                AddJiCiPackageSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    // Example: fi holds [H, H]. Removing H yields [H], and a second removal is
                    // needed to reach null.
                    AddJiCiPackageSheetCompletedEventHandler c =
                        (AddJiCiPackageSheetCompletedEventHandler) Delegate.Remove(b,
                                                                                   value);
                    a = System.Threading.Interlocked.CompareExchange(ref fi, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiCiPackageSheetList completion, kept in field fj. Contention on
        /// fj never causes a retry in any other event's accessors.
        /// </summary>
        public event GetJiCiPackageSheetListCompletedEventHandler GetJiCiPackageSheetListCompleted
        {
            add
            {
                // No lock is taken. A subscriber attached while another thread rebuilds fj costs
                // an extra pass, never a wait.
                GetJiCiPackageSheetListCompletedEventHandler a = fj;
                GetJiCiPackageSheetListCompletedEventHandler b;

                do
                {
                    b = a;
                    // Combine allocates a new delegate on each pass, including passes whose result
                    // is dropped after a lost race. The old list stays intact for any code still
                    // holding a reference to it.
                    GetJiCiPackageSheetListCompletedEventHandler c =
                        (GetJiCiPackageSheetListCompletedEventHandler) Delegate.Combine(b,
                                                                                        value);
                    a = System.Threading.Interlocked.CompareExchange(ref fj, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fj with the same retry loop; a remove that finds nothing to take
            // out still completes in one pass.
            remove
            {
                GetJiCiPackageSheetListCompletedEventHandler a = fj;
                GetJiCiPackageSheetListCompletedEventHandler b;

                do
                {
                    b = a;
                    // When value is itself a combined delegate, Remove takes its handlers out only
                    // if they appear in fj as one contiguous run in the same order. Otherwise fj
                    // is left as it was.
                    GetJiCiPackageSheetListCompletedEventHandler c =
                        (GetJiCiPackageSheetListCompletedEventHandler) Delegate.Remove(b,
                                                                                       value);
                    a = System.Threading.Interlocked.CompareExchange(ref fj, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiCiPackageType completion, kept in field fk.
        /// </summary>
        public event GetJiCiPackageTypeCompletedEventHandler GetJiCiPackageTypeCompleted
        {
            add
            {
                GetJiCiPackageTypeCompletedEventHandler a = fk;
                GetJiCiPackageTypeCompletedEventHandler b;

                do
                {
                    b = a;
                    GetJiCiPackageTypeCompletedEventHandler c =
                        (GetJiCiPackageTypeCompletedEventHandler) Delegate.Combine(b,
                                                                                   value);
                    // Interlocked.CompareExchange performs the test and the write on fk as one
                    // atomic step, so no other accessor can slip its update between them.
                    a = System.Threading.Interlocked.CompareExchange(ref fk, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fk; each failed exchange means another thread's update to fk
            // succeeded, so some thread always makes progress.
            remove
            {
                GetJiCiPackageTypeCompletedEventHandler a = fk;
                GetJiCiPackageTypeCompletedEventHandler b;

                do
                {
                    b = a;
                    GetJiCiPackageTypeCompletedEventHandler c =
                        (GetJiCiPackageTypeCompletedEventHandler) Delegate.Remove(b,
                                                                                  value);
                    a = System.Threading.Interlocked.CompareExchange(ref fk, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiCiPackageList completion, kept in field fl.
        /// </summary>
        public event GetJiCiPackageListCompletedEventHandler GetJiCiPackageListCompleted
        {
            add
            {
                GetJiCiPackageListCompletedEventHandler a = fl;
                GetJiCiPackageListCompletedEventHandler b;

                do
                {
                    b = a;
                    // Example: fl is null before the first subscription. Combine(null, H) returns
                    // H itself, and the exchange replaces null with H.
                    GetJiCiPackageListCompletedEventHandler c =
                        (GetJiCiPackageListCompletedEventHandler) Delegate.Combine(b,
                                                                                   value);
                    a = System.Threading.Interlocked.CompareExchange(ref fl, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fl under the same retry rules as the add accessor.
            remove
            {
                GetJiCiPackageListCompletedEventHandler a = fl;
                GetJiCiPackageListCompletedEventHandler b;

                do
                {
                    b = a;
                    // Removing the only handler makes Remove return null, so fl returns to null
                    // rather than to an empty list. Invoking a null delegate throws, so any
                    // invocation of fl has to test for null first.
                    GetJiCiPackageListCompletedEventHandler c =
                        (GetJiCiPackageListCompletedEventHandler) Delegate.Remove(b,
                                                                                  value);
                    a = System.Threading.Interlocked.CompareExchange(ref fl, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiCiPackageDetailByPackageNo completion, kept in field fm.
        /// </summary>
        public event GetJiCiPackageDetailByPackageNoCompletedEventHandler
            GetJiCiPackageDetailByPackageNoCompleted
        {
            add
            {
                GetJiCiPackageDetailByPackageNoCompletedEventHandler a =
                    fm;
                GetJiCiPackageDetailByPackageNoCompletedEventHandler b;

                do
                {
                    b = a;
                    // The cast cannot fail here, because b and value share the event's delegate
                    // type. Delegate.Combine throws only when the two types differ.
                    GetJiCiPackageDetailByPackageNoCompletedEventHandler c =
                        (GetJiCiPackageDetailByPackageNoCompletedEventHandler) Delegate.Combine(
                                                                                                b, value);
                    // If the exchange loses, the list built this pass is discarded and rebuilt
                    // from the newer fm.
                    a = System.Threading.Interlocked.
                        CompareExchange(ref fm, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fm.
            remove
            {
                GetJiCiPackageDetailByPackageNoCompletedEventHandler a =
                    fm;
                GetJiCiPackageDetailByPackageNoCompletedEventHandler b;

                do
                {
                    b = a;
                    // Example: fm holds [A, B] and this call builds [B]. If another thread stores
                    // [A, B, C] first, the exchange fails and the next pass builds [B, C].
                    GetJiCiPackageDetailByPackageNoCompletedEventHandler c =
                        (GetJiCiPackageDetailByPackageNoCompletedEventHandler) Delegate.Remove(b,
                                                                                               value);
                    a = System.Threading.Interlocked.
                        CompareExchange(ref fm, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiCiPackageRetOrderDetailBySheetNo completion, kept in field fn.
        /// </summary>
        public event GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler
            GetJiCiPackageRetOrderDetailBySheetNoCompleted
        {
            add
            {
                GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler a =
                    fn;
                GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler b;

                do
                {
                    b = a;
                    // Each pass copies the whole invocation list, so the cost of one subscription
                    // grows with the number of handlers already in fn.
                    GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler c =
                        (GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler) Delegate.Combine
                        (b, value);
                    a = System.Threading.Interlocked.
                        CompareExchange(ref fn, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fn.
            remove
            {
                GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler a =
                    fn;
                GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler b;

                do
                {
                    b = a;
                    // A null value leaves fn unchanged: Remove returns b, and the exchange stores
                    // the same reference.
                    GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler c =
                        (GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler) Delegate.Remove(b,
                                                                                                     value);
                    a = System.Threading.Interlocked.
                        CompareExchange(ref fn, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the JiCiPackageRetOrder completion, kept in field fo.
        /// </summary>
        public event JiCiPackageRetOrderCompletedEventHandler JiCiPackageRetOrderCompleted
        {
            add
            {
                JiCiPackageRetOrderCompletedEventHandler a = fo;
                JiCiPackageRetOrderCompletedEventHandler b;

                do
                {
                    b = a;
                    JiCiPackageRetOrderCompletedEventHandler c =
                        (JiCiPackageRetOrderCompletedEventHandler) Delegate.Combine(b,
                                                                                    value);
                    // Adding to fo changes no other field. Sharing one field between two events
                    // would merge their subscriber lists.
                    a = System.Threading.Interlocked.CompareExchange(ref fo, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fo.
            remove
            {
                JiCiPackageRetOrderCompletedEventHandler a = fo;
                JiCiPackageRetOrderCompletedEventHandler b;

                do
                {
                    b = a;
                    // If one thread removes H while another adds H, the outcome depends on which
                    // exchange lands first. A removal that runs before the add finds nothing to
                    // remove, and H stays attached.
                    JiCiPackageRetOrderCompletedEventHandler c =
                        (JiCiPackageRetOrderCompletedEventHandler) Delegate.Remove(b,
                                                                                   value);
                    a = System.Threading.Interlocked.CompareExchange(ref fo, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetJiciPackagePlanList completion, kept in field fp.
        /// </summary>
        public event GetJiciPackagePlanListCompletedEventHandler GetJiciPackagePlanListCompleted
        {
            add
            {
                GetJiciPackagePlanListCompletedEventHandler a = fp;
                GetJiciPackagePlanListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetJiciPackagePlanListCompletedEventHandler c =
                        (GetJiciPackagePlanListCompletedEventHandler) Delegate.Combine(b,
                                                                                       value);
                    // The read of fp at the top of the accessor is a plain read. A stale value
                    // there costs only one extra pass, because this exchange rejects it.
                    a = System.Threading.Interlocked.CompareExchange(ref fp, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fp.
            remove
            {
                GetJiciPackagePlanListCompletedEventHandler a = fp;
                GetJiciPackagePlanListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetJiciPackagePlanListCompletedEventHandler c =
                        (GetJiciPackagePlanListCompletedEventHandler) Delegate.Remove(b,
                                                                                      value);
                    a = System.Threading.Interlocked.CompareExchange(ref fp, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the IsExistJsfID completion, kept in field fq.
        /// </summary>
        public event IsExistJsfIDCompletedEventHandler IsExistJsfIDCompleted
        {
            add
            {
                IsExistJsfIDCompletedEventHandler a = fq;
                IsExistJsfIDCompletedEventHandler b;

                do
                {
                    b = a;
                    // The previous list b is not modified, so a copy of fq taken earlier still
                    // runs exactly the handlers it held at that moment.
                    IsExistJsfIDCompletedEventHandler c =
                        (IsExistJsfIDCompletedEventHandler)
                        Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fq, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fq.
            remove
            {
                IsExistJsfIDCompletedEventHandler a = fq;
                IsExistJsfIDCompletedEventHandler b;

                do
                {
                    b = a;
                    IsExistJsfIDCompletedEventHandler c =
                        (IsExistJsfIDCompletedEventHandler)
                        Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fq, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetCertbagsInfoList completion, kept in field fr.
        /// </summary>
        public event GetCertbagsInfoListCompletedEventHandler GetCertbagsInfoListCompleted
        {
            add
            {
                GetCertbagsInfoListCompletedEventHandler a = fr;
                GetCertbagsInfoListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetCertbagsInfoListCompletedEventHandler c =
                        (GetCertbagsInfoListCompletedEventHandler) Delegate.Combine(b,
                                                                                    value);
                    // The number of retries has no fixed limit, but a pass is repeated only after
                    // some other thread has changed fr.
                    a = System.Threading.Interlocked.CompareExchange(ref fr, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fr.
            remove
            {
                GetCertbagsInfoListCompletedEventHandler a = fr;
                GetCertbagsInfoListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetCertbagsInfoListCompletedEventHandler c =
                        (GetCertbagsInfoListCompletedEventHandler) Delegate.Remove(b,
                                                                                   value);
                    a = System.Threading.Interlocked.CompareExchange(ref fr, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the InCertbagFlow completion, kept in field fs.
        /// </summary>
        public event InCertbagFlowCompletedEventHandler InCertbagFlowCompleted
        {
            add
            {
                InCertbagFlowCompletedEventHandler a = fs;
                InCertbagFlowCompletedEventHandler b;

                do
                {
                    b = a;
                    InCertbagFlowCompletedEventHandler c =
                        (InCertbagFlowCompletedEventHandler) Delegate.Combine(b, value);
                    // Example: two threads add H1 and H2 to an empty fs at once. One exchange
                    // stores its handler, and the other retries and produces a two-handler list.
                    a = System.Threading.Interlocked.CompareExchange(ref fs, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fs.
            remove
            {
                InCertbagFlowCompletedEventHandler a = fs;
                InCertbagFlowCompletedEventHandler b;

                do
                {
                    b = a;
                    InCertbagFlowCompletedEventHandler c =
                        (InCertbagFlowCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fs, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the CertbagFlowValidator completion, kept in field ft.
        /// </summary>
        public event CertbagFlowValidatorCompletedEventHandler CertbagFlowValidatorCompleted
        {
            add
            {
                CertbagFlowValidatorCompletedEventHandler a = ft;
                CertbagFlowValidatorCompletedEventHandler b;

                do
                {
                    b = a;
                    CertbagFlowValidatorCompletedEventHandler c =
                        (CertbagFlowValidatorCompletedEventHandler) Delegate.Combine(b,
                                                                                     value);
                    a = System.Threading.Interlocked.CompareExchange(ref ft, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from ft. The handler must be the same delegate, or an equal one with
            // the same target and method, for Remove to find it.
            remove
            {
                CertbagFlowValidatorCompletedEventHandler a = ft;
                CertbagFlowValidatorCompletedEventHandler b;

                do
                {
                    b = a;
                    CertbagFlowValidatorCompletedEventHandler c =
                        (CertbagFlowValidatorCompletedEventHandler) Delegate.Remove(b,
                                                                                    value);
                    a = System.Threading.Interlocked.CompareExchange(ref ft, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the SaveDoSheet completion, kept in field fu.
        /// </summary>
        public event SaveDoSheetCompletedEventHandler SaveDoSheetCompleted
        {
            add
            {
                SaveDoSheetCompletedEventHandler a = fu;
                SaveDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SaveDoSheetCompletedEventHandler c =
                        (SaveDoSheetCompletedEventHandler) Delegate.Combine(b, value);
                    // Subscribing only replaces fu and sends no request to the service.
                    a = System.Threading.Interlocked.CompareExchange(ref fu, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fu.
            remove
            {
                SaveDoSheetCompletedEventHandler a = fu;
                SaveDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SaveDoSheetCompletedEventHandler c =
                        (SaveDoSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fu, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the ApproveDoSheet completion, kept in field fv.
        /// </summary>
        public event ApproveDoSheetCompletedEventHandler ApproveDoSheetCompleted
        {
            add
            {
                ApproveDoSheetCompletedEventHandler a = fv;
                ApproveDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApproveDoSheetCompletedEventHandler c =
                        (ApproveDoSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fv, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fv with the same compare-exchange loop as every other remove
            // accessor in this class.
            remove
            {
                ApproveDoSheetCompletedEventHandler a = fv;
                ApproveDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApproveDoSheetCompletedEventHandler c =
                        (ApproveDoSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fv, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the DeleteDoSheet completion, kept in field fw.
        /// </summary>
        public event DeleteDoSheetCompletedEventHandler DeleteDoSheetCompleted
        {
            add
            {
                DeleteDoSheetCompletedEventHandler a = fw;
                DeleteDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteDoSheetCompletedEventHandler c =
                        (DeleteDoSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fw, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fw.
            remove
            {
                DeleteDoSheetCompletedEventHandler a = fw;
                DeleteDoSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteDoSheetCompletedEventHandler c =
                        (DeleteDoSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fw, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the DeleteCrSheet completion, kept in field fx.
        /// </summary>
        public event DeleteCrSheetCompletedEventHandler DeleteCrSheetCompleted
        {
            add
            {
                DeleteCrSheetCompletedEventHandler a = fx;
                DeleteCrSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteCrSheetCompletedEventHandler c =
                        (DeleteCrSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fx, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fx.
            remove
            {
                DeleteCrSheetCompletedEventHandler a = fx;
                DeleteCrSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteCrSheetCompletedEventHandler c =
                        (DeleteCrSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fx, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetPackageRatioList completion, kept in field fy.
        /// </summary>
        public event GetPackageRatioListCompletedEventHandler GetPackageRatioListCompleted
        {
            add
            {
                GetPackageRatioListCompletedEventHandler a = fy;
                GetPackageRatioListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPackageRatioListCompletedEventHandler c =
                        (GetPackageRatioListCompletedEventHandler) Delegate.Combine(b,
                                                                                    value);
                    a = System.Threading.Interlocked.CompareExchange(ref fy, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fy.
            remove
            {
                GetPackageRatioListCompletedEventHandler a = fy;
                GetPackageRatioListCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPackageRatioListCompletedEventHandler c =
                        (GetPackageRatioListCompletedEventHandler) Delegate.Remove(b,
                                                                                   value);
                    a = System.Threading.Interlocked.CompareExchange(ref fy, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the SavePiSheet completion, kept in field fz.
        /// </summary>
        public event SavePiSheetCompletedEventHandler SavePiSheetCompleted
        {
            add
            {
                SavePiSheetCompletedEventHandler a = fz;
                SavePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SavePiSheetCompletedEventHandler c =
                        (SavePiSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fz, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from fz.
            remove
            {
                SavePiSheetCompletedEventHandler a = fz;
                SavePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SavePiSheetCompletedEventHandler c =
                        (SavePiSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref fz, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the ApprovePiSheet completion, kept in field ga.
        /// </summary>
        public event ApprovePiSheetCompletedEventHandler ApprovePiSheetCompleted
        {
            add
            {
                ApprovePiSheetCompletedEventHandler a = ga;
                ApprovePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApprovePiSheetCompletedEventHandler c =
                        (ApprovePiSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref ga, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from ga.
            remove
            {
                ApprovePiSheetCompletedEventHandler a = ga;
                ApprovePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApprovePiSheetCompletedEventHandler c =
                        (ApprovePiSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref ga, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the DeletePiSheet completion, kept in field gb.
        /// </summary>
        public event DeletePiSheetCompletedEventHandler DeletePiSheetCompleted
        {
            add
            {
                DeletePiSheetCompletedEventHandler a = gb;
                DeletePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeletePiSheetCompletedEventHandler c =
                        (DeletePiSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gb, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gb.
            remove
            {
                DeletePiSheetCompletedEventHandler a = gb;
                DeletePiSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeletePiSheetCompletedEventHandler c =
                        (DeletePiSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gb, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the SaveDySheet completion, kept in field gc.
        /// </summary>
        public event SaveDySheetCompletedEventHandler SaveDySheetCompleted
        {
            add
            {
                SaveDySheetCompletedEventHandler a = gc;
                SaveDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SaveDySheetCompletedEventHandler c =
                        (SaveDySheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gc, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gc.
            remove
            {
                SaveDySheetCompletedEventHandler a = gc;
                SaveDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    SaveDySheetCompletedEventHandler c =
                        (SaveDySheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gc, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the ApproveDySheet completion, kept in field gd.
        /// </summary>
        public event ApproveDySheetCompletedEventHandler ApproveDySheetCompleted
        {
            add
            {
                ApproveDySheetCompletedEventHandler a = gd;
                ApproveDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApproveDySheetCompletedEventHandler c =
                        (ApproveDySheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gd, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gd.
            remove
            {
                ApproveDySheetCompletedEventHandler a = gd;
                ApproveDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    ApproveDySheetCompletedEventHandler c =
                        (ApproveDySheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gd, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the DeleteDySheet completion, kept in field ge.
        /// </summary>
        public event DeleteDySheetCompletedEventHandler DeleteDySheetCompleted
        {
            add
            {
                DeleteDySheetCompletedEventHandler a = ge;
                DeleteDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteDySheetCompletedEventHandler c =
                        (DeleteDySheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref ge, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from ge.
            remove
            {
                DeleteDySheetCompletedEventHandler a = ge;
                DeleteDySheetCompletedEventHandler b;

                do
                {
                    b = a;
                    DeleteDySheetCompletedEventHandler c =
                        (DeleteDySheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref ge, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the IsExistsDYSheet completion, kept in field gf.
        /// </summary>
        public event IsExistsDYSheetCompletedEventHandler IsExistsDYSheetCompleted
        {
            add
            {
                IsExistsDYSheetCompletedEventHandler a = gf;
                IsExistsDYSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    IsExistsDYSheetCompletedEventHandler c =
                        (IsExistsDYSheetCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gf, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gf.
            remove
            {
                IsExistsDYSheetCompletedEventHandler a = gf;
                IsExistsDYSheetCompletedEventHandler b;

                do
                {
                    b = a;
                    IsExistsDYSheetCompletedEventHandler c =
                        (IsExistsDYSheetCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gf, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetPurchasePrice completion, kept in field gg.
        /// </summary>
        public event GetPurchasePriceCompletedEventHandler GetPurchasePriceCompleted
        {
            add
            {
                GetPurchasePriceCompletedEventHandler a = gg;
                GetPurchasePriceCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPurchasePriceCompletedEventHandler c =
                        (GetPurchasePriceCompletedEventHandler) Delegate.Combine(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gg, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gg.
            remove
            {
                GetPurchasePriceCompletedEventHandler a = gg;
                GetPurchasePriceCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPurchasePriceCompletedEventHandler c =
                        (GetPurchasePriceCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.CompareExchange(ref gg, c, b);
                } while ((object) a != (object) b);
            }
        }

        /// <summary>
        /// Subscribers to the GetPurchaseCombineSta4Item completion, kept in field gh and updated
        /// by the same lock-free pattern.
        /// </summary>
        public event GetPurchaseCombineSta4ItemCompletedEventHandler
            GetPurchaseCombineSta4ItemCompleted
        {
            add
            {
                GetPurchaseCombineSta4ItemCompletedEventHandler a =
                    gh;
                GetPurchaseCombineSta4ItemCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPurchaseCombineSta4ItemCompletedEventHandler c =
                        (GetPurchaseCombineSta4ItemCompletedEventHandler) Delegate.Combine(b, value);
                    // The exchange and the reference test in the loop condition must both use gh
                    // and b. Comparing against a fresh read of gh instead could end the loop
                    // without storing c.
                    a = System.Threading.Interlocked.
                        CompareExchange(ref gh, c, b);
                } while ((object) a != (object) b);
            }

            // Unsubscribes from gh. Removing a handler that is not attached leaves gh unchanged
            // and throws nothing.
            remove
            {
                GetPurchaseCombineSta4ItemCompletedEventHandler a =
                    gh;
                GetPurchaseCombineSta4ItemCompletedEventHandler b;

                do
                {
                    b = a;
                    GetPurchaseCombineSta4ItemCompletedEventHandler c =
                        (GetPurchaseCombineSta4ItemCompletedEventHandler) Delegate.Remove(b, value);
                    a = System.Threading.Interlocked.
                        CompareExchange(ref gh, c, b);
                } while ((object) a != (object) b);
            }
        }
    }
}
