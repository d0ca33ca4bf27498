/*
 * Runs one network lookup at a time on the Android main thread and reports its outcome through
 * caller-supplied callbacks. A caller registers a status and a result callback, and arj starts a
 * run by queueing one pending step and posting an empty message. HandleMessage then dequeues that
 * step, which sends an HTTP POST on a worker task and scans the JSON reply for a timestamp. The
 * worker posts an error message when it fails, or the continuation posts another empty message;
 * when the queue is empty, the result callback receives a TemplateStack and the shared run state
 * is reset.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace jaldezo
{


    /// <summary>
    /// Bound to the main looper, so every message, and thus every callback, is handled on the UI
    /// thread whatever thread sent it.
    /// </summary>
    public sealed class TextFileOptions : Android.OS.Handler
    {


        /// <summary>
        /// StartRequest adds steps and ProcessNextRequest removes one per empty message. While the
        /// queue is non-empty arj will not start another run, and ReportError clears it.
        /// </summary>
        private Queue<PendingRequest> pendingRequests = new Queue<PendingRequest>();

        private Android.App.Activity activity;
        /// <summary>
        /// Placed into the request body between two fixed strings in ExecuteRequest.
        /// </summary>
        private string requestParameter;


        private string serviceUrl;
        /// <summary>
        /// hasTimestamp and timestamp are filled by the worker task during ExecuteRequest, read in
        /// ProcessNextRequest, and cleared in ResetState after each run.
        /// </summary>
        private bool hasTimestamp;
        /// <summary>
        /// Set in StartRequest and cleared only in ResetState, which runs at the end of both the
        /// success and the error path.
        /// </summary>
        private bool requestRunning;
        private DateTime timestamp;
        private WindowService statusCallback;
        private OutlineResolver resultCallback;
        /// <summary>
        /// Produces the rb field of each result from the error, or from null on success.
        /// </summary>
        private ConditionSite conditionSite;

        /// <summary>
        /// Both offsets are computed once at type initialization and added to the millisecond epoch
        /// value of the found timestamp.
        /// </summary>
        private static readonly int primaryOffset = MenuItemHelper.UnregisterIcon(192);
        private static readonly int secondaryOffset = MenuItemHelper.UnregisterIcon(196);



        /// <summary>
        /// Whatever thread constructs the handler, its messages go to the main looper. The service
        /// URL is resolved once here and reused by every run.
        /// </summary>
        public TextFileOptions(Android.App.Activity activity, string requestParameter) : base(Android.OS.Looper.MainLooper)
        {
            this.activity = activity;
            this.requestParameter = requestParameter;
            conditionSite = new ConditionSite(activity);
            serviceUrl = ServerInvoker.UnregisterIcon(1179);
        }


        /// <summary>
        /// Replaces any earlier pair of callbacks.
        /// </summary>
        public void UnregisterIcon(WindowService statusCallback, OutlineResolver resultCallback)
        {
            this.statusCallback = statusCallback;
            this.resultCallback = resultCallback;
        }

        /// <summary>
        /// A run in progress still finishes and resets its state, but its status and result are
        /// dropped because both uses check for null.
        /// </summary>
        public void UnregisterIcon()
        {
            statusCallback = null;
            resultCallback = null;
        }


        /// <summary>
        /// A new request starts only when the queue is empty and no run is in progress, so only one
        /// request runs at a time and a call during a running request leaves the queue untouched.
        /// </summary>
        public bool arj()
        {
            // StartRequest enqueues and only posts the first step, so a second call before
            // HandleMessage runs sees a non-empty queue and does not start again.
            if (pendingRequests.Count == 0 && !requestRunning)
            {
                StartRequest();
                return MenuItemHelper.UnregisterIcon(96) != 0;
            }

            return MenuItemHelper.UnregisterIcon(92) != 0;
        }


        public override void HandleMessage(Android.OS.Message msg)
        {
            // Obj is either null, meaning continue with the next step, or a DomainInfo carrying an
            // error; msg.What is not inspected.
            var error = (DomainInfo)msg.Obj;
            if (error == null)
                ProcessNextRequest();
            else
                ReportError(error);
        }


        public void UnregisterIcon(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
        }

        private void StartRequest()
        {
            // The flag is set before the step is queued, so arj stays blocked until ResetState
            // clears it.
            requestRunning = true;
            pendingRequests.Enqueue(new PendingRequest(ServerInvoker.UnregisterIcon(556), RunRequestAsync));
            // Posting, rather than calling ProcessNextRequest directly, runs the first step on a
            // later looper turn.
            PostResult((DomainInfo)null);
        }

        private void NotifyStatus(string status)
        {
            if (statusCallback != null)
                statusCallback(status);
        }

        private void PostResult(DomainInfo error = null)
        {
            // The message targets this handler, so it comes back through HandleMessage on the main
            // thread even when sent from the worker task.
            Android.OS.Message.Obtain(this, MenuItemHelper.UnregisterIcon(100), error).SendToTarget();
        }

        private void ProcessNextRequest()
        {
            // An empty queue at this point means every step has run, so the result is assembled
            // from whatever the scan stored.
            if (pendingRequests.Count == 0)
            {
                if (resultCallback != null)
                {
                    TemplateStack result = new TemplateStack();
                    result.reasonLength = null;
                    result.qy = hasTimestamp;
                    result.qz = timestamp;
                    result.rb = conditionSite.UnregisterIcon((DomainInfo)null);
                    if (hasTimestamp)
                    {
                        // The value is milliseconds since the Unix epoch plus the offset, rounded.
                        // For example, for 1970-01-01 00:00:01 the value is 1000 plus
                        // primaryOffset, while ra uses 1000 plus secondaryOffset.
                        result.nodeInstance = Math.Round((result.qz - DateTime.UnixEpoch).TotalMilliseconds + primaryOffset).ToString();
                        result.ra = Math.Round((result.qz - DateTime.UnixEpoch).TotalMilliseconds + secondaryOffset).ToString();
                    }
                    else
                    {
                        // Without a timestamp, both strings get the same ViewCollection value
                        // instead of a number.
                        result.ra = ViewCollection.reasonLength;
                        result.nodeInstance = ViewCollection.reasonLength;
                    }

                    resultCallback(result);
                }

                // The result fields were already copied, so resetting here does not change what
                // the callback received. It also reopens arj for a new run.
                ResetState();
            }
            else
            {
                // RunRequestAsync returns at once after starting the task; the next step or the
                // final result is driven by a later message.
                pendingRequests.Dequeue().action();
            }
        }

        private void ReportError(DomainInfo error)
        {
            if (resultCallback != null)
            {
                TemplateStack result = new TemplateStack();
                // On an error, qz is reset through SolutionContext rather than taken from the
                // partial scan.
                result.reasonLength = error;
                result.qy = MenuItemHelper.UnregisterIcon(104) != 0;
                SolutionContext.UnregisterIcon(ref result.qz);
                result.rb = conditionSite.UnregisterIcon(error);
                result.ra = ViewCollection.reasonLength;
                result.nodeInstance = ViewCollection.reasonLength;
                resultCallback(result);
            }

            ResetState();
            // Clearing the queue discards any remaining steps, so a later empty message cannot
            // continue the failed run.
            pendingRequests.Clear();
        }

        private void ResetState()
        {
            hasTimestamp = MenuItemHelper.UnregisterIcon(108) != 0;
            SolutionContext.UnregisterIcon(ref timestamp);
            // Cleared last, after the timestamp fields are reset, so the next run starts from
            // fresh state.
            requestRunning = false;
        }

        private bool ValidateCertificate(object sender,
                                               System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                               System.Security.Cryptography.X509Certificates.X509Chain chain,
                                               System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // The server certificate is accepted only when no SSL policy error is reported for it.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        private void RunRequestAsync()
        {
            // ExecuteRequest runs on the thread pool. The continuation is scheduled on the
            // synchronization context current when this is called, which here is the handler's
            // thread, because the call comes from HandleMessage.
            var task = Task<bool>.Factory.StartNew(ExecuteRequest).ContinueWith(OnRequestCompleted, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private bool ExecuteRequest()
        {
            // Overwritten by Create below; the initial value only lets the variable be used in the
            // second try block.
            System.Net.HttpWebRequest request = ActionDictionary.reasonLength;
            try
            {
                var body = ActivatorType.UnregisterIcon(ServerInvoker.UnregisterIcon(579), requestParameter, ServerInvoker.UnregisterIcon(698));
                // The as cast yields null for a non-HTTP request, and the next line then throws a
                // NullReferenceException, which is caught by the general catch.
                request = System.Net.WebRequest.Create(serviceUrl) as System.Net.HttpWebRequest;
                request.ContentType = ServerInvoker.UnregisterIcon(749);
                request.Method = ServerInvoker.UnregisterIcon(812);
                // HttpWebRequest.Timeout is in milliseconds.
                request.Timeout = MenuItemHelper.UnregisterIcon(116);
                request.ServerCertificateValidationCallback = ValidateCertificate;
                var headers = new System.Net.WebHeaderCollection
                {
                    { ServerInvoker.UnregisterIcon(821), ServerInvoker.UnregisterIcon(836) },
                    { ServerInvoker.UnregisterIcon(901), ServerInvoker.UnregisterIcon(920) }
                };
                request.Headers = headers;
                System.IO.StreamWriter writer = new System.IO.StreamWriter(request.GetRequestStream());
                writer.Write(body);
                // Flush pushes the buffered body into the request stream before the response is
                // requested in the second block.
                writer.Flush();
            }
            catch (System.Net.WebException ex)
            {
                // Failures while building or sending the request are split by type: WebException
                // gets one error code and anything else another. The posted message makes the main
                // thread report the error and reset state.
                PostResult(new DomainInfo((MelveRix.ClientErrorCode)MenuItemHelper.UnregisterIcon(120), ex));
                return MenuItemHelper.UnregisterIcon(124) != 0;
            }
            catch (Exception ex)
            {
                PostResult(new DomainInfo((MelveRix.ClientErrorCode)MenuItemHelper.UnregisterIcon(128), ex));
                return MenuItemHelper.UnregisterIcon(132) != 0;
            }

            try
            {
                // The whole response is read and parsed. A top-level value that is not an object
                // becomes null, and the following ContainsKey throws into the catch below.
                System.Json.JsonObject json = System.Json.JsonValue.Parse(
                        new System.IO.StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd()) as System.Json.JsonObject;
                // The reply is rejected when the status key is missing or when FunctionDesigner's
                // check of its value against the fixed string succeeds.
                if (!json.ContainsKey(ServerInvoker.UnregisterIcon(985))
                    || FunctionDesigner.UnregisterIcon(json[ServerInvoker.UnregisterIcon(985)], ServerInvoker.UnregisterIcon(998)))
                {
                    PostResult(new DomainInfo((MelveRix.ClientErrorCode)MenuItemHelper.UnregisterIcon(136), null, null,
                                     ServerInvoker.UnregisterIcon(1013), null, ViewCollection.reasonLength));
                    return MenuItemHelper.UnregisterIcon(140) != 0;
                }

                // The list key must be present, because its value is iterated below.
                if (!json.ContainsKey(ServerInvoker.UnregisterIcon(1034)))
                {
                    PostResult(new DomainInfo((MelveRix.ClientErrorCode)MenuItemHelper.UnregisterIcon(144), null, null,
                                            ServerInvoker.UnregisterIcon(1043), null, ViewCollection.reasonLength));
                    return MenuItemHelper.UnregisterIcon(148) != 0;
                }

                // Cleared before the scan, so a value from an earlier run cannot carry over into
                // this result.
                hasTimestamp = MenuItemHelper.UnregisterIcon(152) != 0;
                SolutionContext.UnregisterIcon(ref timestamp);
                // Captured once, so every item is compared against the same instant.
                var now = DateTime.UtcNow;
                // Each element is cast to JsonObject; a non-object element throws
                // InvalidCastException, which fails the whole run through the catch.
                foreach (System.Json.JsonObject item in json[ServerInvoker.UnregisterIcon(1034)])
                {
                    if (item.ContainsKey(ServerInvoker.UnregisterIcon(1058)))
                    {
                        // A value that does not parse as an int throws FormatException and aborts
                        // the whole scan, not just this item.
                        int type = int.Parse(item[ServerInvoker.UnregisterIcon(1058)].ToString());
                        if (type == MenuItemHelper.UnregisterIcon(156) || type == MenuItemHelper.UnregisterIcon(160))
                        {
                            if (item.ContainsKey(ServerInvoker.UnregisterIcon(1071)))
                            {
                                if (!FunctionDesigner.UnregisterIcon(item[ServerInvoker.UnregisterIcon(1071)].ToString(), ServerInvoker.UnregisterIcon(1096)))
                                {
                                    if (item.ContainsKey(ServerInvoker.UnregisterIcon(1105)))
                                    {
                                        // ParseExact uses the invariant culture; a date that does
                                        // not match the format also fails the whole run rather
                                        // than skipping the item.
                                        var date = DateTime.ParseExact(item[ServerInvoker.UnregisterIcon(1105)],
                                                                   ServerInvoker.UnregisterIcon(1140),
                                                                   System.Globalization.CultureInfo.InvariantCulture);
                                        date = DateTime.SpecifyKind(date, (DateTimeKind)MenuItemHelper.UnregisterIcon(164));
                                        date = CommandOptions.UnregisterIcon(date, TimeSpan.FromHours(MenuItemHelper.ari(168)));
                                        // Items for which TextFileSerializer returns true when
                                        // compared with now are skipped.
                                        if (!TextFileSerializer.UnregisterIcon(date, now))
                                        {
                                            // While hasTimestamp is false the date is taken as it
                                            // is; after that, SymbolDesigner decides whether it
                                            // replaces the stored one.
                                            if (!hasTimestamp || SymbolDesigner.UnregisterIcon(date, timestamp))
                                                timestamp = date;
                                            hasTimestamp = MenuItemHelper.UnregisterIcon(176) != 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The return value goes to OnRequestCompleted, which decides whether to post the
                // next message.
                return MenuItemHelper.UnregisterIcon(180) != 0;
            }
            catch (Exception ex)
            {
                PostResult(new DomainInfo((MelveRix.ClientErrorCode)MenuItemHelper.UnregisterIcon(184), ex));
                return MenuItemHelper.UnregisterIcon(188) != 0;
            }
        }

        private void OnRequestCompleted(Task<bool> task)
        {
            // Only a true result posts another empty message. The error paths in ExecuteRequest
            // have already posted their own message.
            if (task.Result)
                PostResult((DomainInfo)null);
        }

        private delegate void RequestAction();

        /// <summary>
        /// Pairs a name with the step to run; ProcessNextRequest reads only the action.
        /// </summary>
        private sealed class PendingRequest
        {
            public string name;
            public RequestAction action;


            public PendingRequest(string name, RequestAction action)
            {
                this.name = name;
                this.action = action;
            }
        }

        public delegate void WindowService(string s);

        public delegate void OutlineResolver(TemplateStack result);

        /// <summary>
        /// Result passed to OutlineResolver. reasonLength is the error or null, qy and qz carry the
        /// timestamp flag and value, ra and nodeInstance the offset strings, and rb comes from
        /// conditionSite.
        /// </summary>
        public class TemplateStack
        {
            public string ra;
            public string nodeInstance;
            public PageDesigner rb;
            public DomainInfo reasonLength;
            public bool qy;
            public DateTime qz;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can travel in Message.Obj.
        /// </summary>
        public sealed class DomainInfo : Java.Lang.Object
        {
            private MelveRix.ClientErrorCode errorCode;
            private string message;
            private string stackTrace;
            private string detail;
            private string info;
            private string extra;
            public DomainInfo(MelveRix.ClientErrorCode errorCode,
                                   string message = null,
                                   string stackTrace = null,
                                   string detail = null,
                                   string info = null,
                                   string extra = null)
            {
                this.errorCode = errorCode;
                // Null arguments become empty strings, so every getter of an instance built this
                // way returns a non-null string.
                this.message = message ?? "";
                this.stackTrace = stackTrace ?? "";
                this.detail = detail ?? "";
                this.info = info ?? "";
                this.extra = extra ?? "";
            }
            public DomainInfo(MelveRix.ClientErrorCode errorCode, Exception exception)
            {
                this.errorCode = errorCode;
                // The message falls back to empty when the exception or its message is null; the
                // stack trace is taken as the exception reports it.
                this.message = exception?.Message ?? "";
                this.stackTrace = exception != null ? exception.StackTrace : "";
                this.detail = "";
                this.info = "";
                this.extra = "";
            }

            public MelveRix.ClientErrorCode UnregisterIcon
            {
                get
                {
                    return errorCode;
                }
            }

            public string Message
            {
                get
                {
                    return message;
                }
            }

            public string PrintPartition
            {
                get
                {
                    return stackTrace;
                }
            }

            public string HideResource
            {
                get
                {
                    return detail;
                }
            }

            public string OrderOptions
            {
                get
                {
                    return info;
                }
            }

            public string OrderTextFile
            {
                get
                {
                    return extra;
                }
            }

            /// <summary>
            /// Starts from the formatted error code and appends each field that passes
            /// FunctionDesigner's check. The order is message, detail, info, stack trace, then
            /// extra.
            /// </summary>
            public override string ToString()
            {
                string text = string.Format(ServerInvoker.UnregisterIcon(1719529), UnregisterIcon);
                if (FunctionDesigner.UnregisterIcon(Message, ""))
                {
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1719576), Message));
                }

                if (FunctionDesigner.UnregisterIcon(HideResource, ""))
                {
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1719625), HideResource));

                }

                if (FunctionDesigner.UnregisterIcon(OrderOptions, ""))
                {
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1719674), OrderOptions));
                }

                if (FunctionDesigner.UnregisterIcon(PrintPartition, ""))
                {
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1719723), PrintPartition));
                }

                if (FunctionDesigner.UnregisterIcon(OrderTextFile, ""))
                {
                    text = RegistryAttribute.UnregisterIcon(text, string.Format(ServerInvoker.UnregisterIcon(1719778), OrderTextFile));
                }

                return text;

            }
        }


        /// <summary>
        /// Returned by conditionSite and stored in the rb field of each result.
        /// </summary>
        public interface PageDesigner
        {
            string UnregisterIcon { get; }
        }

    }
}
