/*
 * Exchanges text with a device over a serial port through one shared instance. Connect opens the
 * port at 9600 baud and starts a two-second timer. The port's DataReceived handler appends
 * incoming text to a buffer, and each timer tick looks there for handshake tokens or one tagged
 * frame, cuts it out and raises the matching event. The handshake runs in three steps: HandShake
 * sends "app_aoa", a "port_aoa" reply is answered with "app_ws", and a "port_ws" reply marks it
 * successful. Disconnect closes the port, stops the timer and clears the instance, so the next
 * Instance call builds a fresh one.
 */
namespace RentaDor.EmailService
{
    #region Namespace ref

    using System;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Timers;

    using RentaDor.Entity;

    #endregion

    public sealed class IdpCommService
    {
        /// <summary>
        /// The single instance, created on first use of Instance and set back to null by
        /// Disconnect; volatile so the unlocked null check in Instance sees a completed write.
        /// </summary>
        private static volatile IdpCommService _instance;
        private static object _threadLock = new object();
        /// <summary>
        /// True while SerialObj_DataReceived or WriteData is using the port; HandShake reads it to
        /// decide whether to write now or wait.
        /// </summary>
        private bool _isPortBusy;
        private DateTime? _lastHandShakeAt;
        private bool _isHandShakeSuccessfull;
        /// <summary>
        /// Handshake tries so far; reset to 0 only when a port_ws reply arrives.
        /// </summary>
        private int _handShakeAttempt;
        private System.Timers.Timer _timer;
        /// <summary>
        /// Receive buffer; the serial event appends to it and the timer consumes it, from different
        /// threads, so every change goes through changeReceivedData.
        /// </summary>
        private String _localCachedDataReceived = String.Empty;
        private readonly object _receivedDataLock = new object();
        /// <summary>
        /// Counts timer ticks for the periodic buffer purge at the end of timer_Elapsed.
        /// </summary>
        private int _timerCounter;
        private SerialPort _port;

        /// <summary>
        /// Raised with the text found between the email start and end tags.
        /// </summary>
        public event EventHandler<BridaliaSerialArgs> OnIdpBridaliaMessageReceived;
        
        public event EventHandler<BridaliaTerminalMessageReceivedArgs> OnFromVmailClientToIdpMessageReceived;
        public event EventHandler<BridaliaTerminalMessageStatusArgs> OnIdpMessageStatusChanged;
        /// <summary>
        /// Raised after Connect opens the port and after Disconnect closes it.
        /// </summary>
        public event EventHandler OnConnectionStateChanged;
        /// <summary>
        /// Raised instead of throwing when Connect fails, carrying a message text.
        /// </summary>
        public event EventHandler<ErrorMessageArgs> OnSerialPortError;

        private IdpCommService()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check keeps two threads that both saw null from each creating one.
        /// </summary>
        public static IdpCommService Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_threadLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new IdpCommService();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Runs on a SerialPort worker thread whenever bytes arrive and reads every available chunk
        /// into the buffer. A frame may arrive split across several calls, so no parsing happens
        /// here; the timer waits until both tags are present.
        /// </summary>
        void SerialObj_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            _isPortBusy = true;
            while (_port.BytesToRead > 0)
            {
                String data = _port.ReadExisting();
                changeReceivedData(received => received + data);
            }
            _isPortBusy = false;
        }

        /// <summary>
        /// Changes the receive buffer under a lock, so that an append and a rewrite made at the same
        /// time on two threads do not overwrite each other.
        /// </summary>
        private void changeReceivedData(Func<String, String> change)
        {
            lock (_receivedDataLock)
            {
                _localCachedDataReceived = change(_localCachedDataReceived);
            }
        }

        /// <summary>
        /// Opens the port first if it was closed, and does nothing when Connect has not yet created
        /// one. Exceptions from Open or Write reach the caller, while finally still clears the busy
        /// flag.
        /// </summary>
        public void WriteData(String data)
        {
            _isPortBusy = true;
            try
            {
                if (_port != null && !_port.IsOpen)
                {
                    _port.Open();
                }
                if (_port != null && _port.IsOpen)
                {
                    _port.Write(data);
                }
            }
            finally
            {
                _isPortBusy = false;
            }
        }

        /// <summary>
        /// Sends only the first handshake token; the replies are handled on timer ticks. Because
        /// only a port_ws reply resets the attempt count, once it has reached 6 a call made while
        /// the port is busy returns at once without writing.
        /// </summary>
        public void HandShake()
        {
            if (!_isPortBusy)
            {
                WriteData("app_aoa");
                _handShakeAttempt++;
            }
            else
            {
                // While the port is busy each try counts as an attempt and waits half a second, so
                // it ends once the port frees up or the count reaches 6.
                if (_handShakeAttempt < 6)
                {
                    _handShakeAttempt++;
                    // The wait blocks the calling thread; from a count of 0, a port that stays
                    // busy holds it for six waits, about 3 seconds.
                    Thread.Sleep(500);
                    HandShake();
                }
            }
        }

        /// <summary>
        /// Becomes true on the first port_ws reply and stays true for this instance.
        /// </summary>
        public Boolean IsHandShakeSucceeded
        {
            get
            {
                return _isHandShakeSuccessfull;
            }
        }

        /// <summary>
        /// Local time of the latest port_ws reply, or null before any.
        /// </summary>
        public DateTime? LastHandShakedOn
        {
            get
            {
                return _lastHandShakeAt;
            }
        }

        /// <summary>
        /// Replaces any earlier port and timer with new ones for portName. Failures, such as a port
        /// already held by another process, are reported through OnSerialPortError rather than
        /// thrown.
        /// </summary>
        public void Connect(string portName)
        {
            try
            {
                // A port and timer left by an earlier call, such as one whose port failed to open,
                // are released first.
                if (_timer != null)
                {
                    _timer.Dispose();
                }
                if (_port != null)
                {
                    _port.Dispose();
                }
                // 9600 baud, no parity and 8 data bits; this SerialPort constructor leaves stop
                // bits at one.
                _port = new SerialPort(portName, 9600, Parity.None, 8); 
                if (_port != null)
                {
                    // The timer is started before the port opens, so it keeps ticking over an
                    // empty buffer if Open throws; the next Connect disposes it.
                    _timer = new System.Timers.Timer();
                    _timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                    _timer.Interval = 2000;
                    _timer.Enabled = true;
                    _timer.AutoReset = true;
                    _timer.Start();
                    _port.ReadTimeout = 500;
                    // The handler is attached before Open, so data arriving straight after opening
                    // goes into the buffer.
                    _port.DataReceived += new SerialDataReceivedEventHandler(SerialObj_DataReceived);
                    if (!_port.IsOpen)
                    {
                        _port.Open();
                        // Raised only when this call opened the port.
                        if (OnConnectionStateChanged != null)
                        {
                            OnConnectionStateChanged(this, EventArgs.Empty);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (OnSerialPortError != null)
                {
                    OnSerialPortError(this, new ErrorMessageArgs() { ErrorMessage = String.Format("Port [{0}] is alredy opened!", portName) });
                }
            }
            catch (Exception ex)
            {
                if (OnSerialPortError != null)
                {
                    OnSerialPortError(this, new ErrorMessageArgs() { ErrorMessage = ex.Message });
                }
            }
        }

        /// <summary>
        /// Runs on a thread pool thread every 2000 ms, so subscribers receive events there.
        /// Branches are tried in a fixed order and at most one is handled per tick: a buffer
        /// holding both port_ws and a full email frame handles port_ws now and the email two
        /// seconds later. While an email start tag waits for its end tag and no handshake token is
        /// present, each tick takes that branch and frames of later kinds stay in the buffer.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timerCounter++;

            // port_ws completes the handshake; Replace removes every copy of the token.
            if (_localCachedDataReceived.Contains("port_ws"))
            {
                _lastHandShakeAt = DateTime.Now;
                Console.WriteLine("port_ws: "+_localCachedDataReceived);
                _isHandShakeSuccessfull = true;
                _handShakeAttempt = 0;
                changeReceivedData(received => received.Replace("port_ws", String.Empty));
            }
            else if (_localCachedDataReceived.Contains("port_aoa"))
            {
                // port_aoa is answered with app_ws, the second step of the handshake.
                WriteData("app_ws");
                Console.WriteLine("port_aoa: " + _localCachedDataReceived);
                changeReceivedData(received => received.Replace("port_aoa", String.Empty));
            }
            else if (_localCachedDataReceived.Contains("<fmtstartemail>"))
            {
                // The end tag is searched only after the start tag, so a found end index is at
                // least 15 and "> 1" just tests that it was found; -1 leaves the partial frame for
                // a later tick. Example: for "x<fmtstartemail>hi<fmtendemail>", start is 1, the
                // payload starts at 16 and the end tag sits at 18, giving length 2 and "hi".
                int startCutOfIndex = _localCachedDataReceived.IndexOf("<fmtstartemail>");
                int endCutOfIndex = _localCachedDataReceived.IndexOf("<fmtendemail>", startCutOfIndex + "<fmtstartemail>".Length);
                if (startCutOfIndex >= 0 && endCutOfIndex > 1)
                {
                    int sutStartingPointForSubStringing = startCutOfIndex + "<fmtstartemail>".Length;
                    int subStringLength = endCutOfIndex - sutStartingPointForSubStringing;
                    String dataToParse = _localCachedDataReceived.Substring(sutStartingPointForSubStringing, subStringLength);
                    // Removes the whole frame by its text, so an identical earlier copy in the
                    // buffer is removed as well. Like the other frames, it is removed even when
                    // no one listens.
                    changeReceivedData(received => received.Replace(String.Format("<fmtstartemail>{0}<fmtendemail>", dataToParse), String.Empty));
                    if (OnIdpBridaliaMessageReceived != null)
                    {
                        var dataArgs = new BridaliaSerialArgs();
                        dataArgs.Data = dataToParse;
                        // This event passes the timer as sender, where the other events pass this
                        // instance.
                        OnIdpBridaliaMessageReceived(sender, dataArgs);
                    }
                }
            }
            else if (_localCachedDataReceived.Contains("<trytofmtmessagestart>"))
            {
                // Cut out like the email frame; the payload holds a message id and a
                // terminal-assigned id separated by a space, so "12 345" gives MessageID 12 and
                // TerminalAssigesMessageID 345.
                int startCutOfIndex = _localCachedDataReceived.IndexOf("<trytofmtmessagestart>");
                int endCutOfIndex = _localCachedDataReceived.IndexOf("<trytofmtmessageend>", startCutOfIndex + "<trytofmtmessagestart>".Length);
                if (startCutOfIndex >= 0 && endCutOfIndex > 1)
                {
                    int sutStartingPointForSubStringing = startCutOfIndex + "<trytofmtmessagestart>".Length;
                    int subStringLength = endCutOfIndex - sutStartingPointForSubStringing;
                    String dataToParse = _localCachedDataReceived.Substring(sutStartingPointForSubStringing, subStringLength);
                    // The frame is removed before parsing, so a malformed one is dropped and only
                    // logged.
                    changeReceivedData(received => received.Replace(String.Format("<trytofmtmessagestart>{0}<trytofmtmessageend>", dataToParse), String.Empty));
                    // Splits on every single space: "12  345" yields an empty second part,
                    // int.Parse throws and the catch logs it; a payload with fewer than two parts
                    // is dropped without a log.
                    string[] idDetails = dataToParse.Split(" ".ToCharArray());
                    if (idDetails != null && idDetails.Length > 1)
                    {
                        try
                        {
                            string messageIdString = idDetails[0];
                            string terminalAssignedMessageIdString = idDetails[1];
                            if (OnFromVmailClientToIdpMessageReceived != null)
                            {
                                var args = new BridaliaTerminalMessageReceivedArgs();
                                args.MessageID = int.Parse(messageIdString);
                                args.TerminalAssigesMessageID = int.Parse(terminalAssignedMessageIdString);
                                OnFromVmailClientToIdpMessageReceived(this, args);
                            }
                        }
                        catch (Exception exc)
                        {
                            CommonHelper.GetLoggerInstance.LogError("", exc);
                        }
                    }
                }
            }
            else if (_localCachedDataReceived.Contains("<fmtmessageresultstart>"))
            {
                // The payload is the terminal-assigned id, then a numeric status passed through
                // CommonHelper.GetTerminalSendingMessageStatus; both are parsed only when a
                // handler is attached.
                int startCutOfIndex = _localCachedDataReceived.IndexOf("<fmtmessageresultstart>");
                int endCutOfIndex = _localCachedDataReceived.IndexOf("<fmtmessageresultend>", startCutOfIndex + "<fmtmessageresultstart>".Length);
                if (startCutOfIndex >= 0 && endCutOfIndex > 1)
                {
                    int sutStartingPointForSubStringing = startCutOfIndex + "<fmtmessageresultstart>".Length;
                    int subStringLength = endCutOfIndex - sutStartingPointForSubStringing;
                    String dataToParse = _localCachedDataReceived.Substring(sutStartingPointForSubStringing, subStringLength);
                    changeReceivedData(received => received.Replace(String.Format("<fmtmessageresultstart>{0}<fmtmessageresultend>", dataToParse), String.Empty));
                    string[] idDetails = dataToParse.Split(" ".ToCharArray());
                    if (idDetails != null && idDetails.Length > 1)
                    {
                        string terminalAssignedMessageIdString = idDetails[0];
                        string messageStatus = idDetails[1];
                        if (OnIdpMessageStatusChanged != null)
                        {
                            var args = new BridaliaTerminalMessageStatusArgs();
                            args.TerminalAssigesMessageID = int.Parse(terminalAssignedMessageIdString);
                            args.ToMobileMessageStatus = CommonHelper.GetTerminalSendingMessageStatus(int.Parse(messageStatus));
                            OnIdpMessageStatusChanged(this, args);
                        }
                    }
                }
            }
            else if (_localCachedDataReceived.Contains("<sfmtLoginWOTPassword>"))
            {
                // Login and address option frames are cut from the buffer without raising an
                // event.
                int startCutOfIndex = _localCachedDataReceived.IndexOf("<sfmtLoginWOTPassword>");
                int endCutOfIndex = _localCachedDataReceived.IndexOf("<efmtloginWOTPassword>", startCutOfIndex + "<sfmtLoginWOTPassword>".Length);
                if (startCutOfIndex >= 0 && endCutOfIndex > 1)
                {
                    int sutStartingPointForSubStringing = startCutOfIndex + "<sfmtLoginWOTPassword>".Length;
                    int subStringLength = endCutOfIndex - sutStartingPointForSubStringing;
                    String dataToParse = _localCachedDataReceived.Substring(sutStartingPointForSubStringing, subStringLength);
                    changeReceivedData(received => received.Replace(String.Format("<sfmtLoginWOTPassword>{0}<efmtloginWOTPassword>", dataToParse), String.Empty));
                }
            }
            else if (_localCachedDataReceived.Contains("<sfmtAddressOptions>"))
            {
                int startCutOfIndex = _localCachedDataReceived.IndexOf("<sfmtAddressOptions>");
                int endCutOfIndex = _localCachedDataReceived.IndexOf("<efmtAddressOptions>", startCutOfIndex + "<sfmtAddressOptions>".Length);
                if (startCutOfIndex >= 0 && endCutOfIndex > 1)
                {
                    int sutStartingPointForSubStringing = startCutOfIndex + "<sfmtAddressOptions>".Length;
                    int subStringLength = endCutOfIndex - sutStartingPointForSubStringing;
                    String dataToParse = _localCachedDataReceived.Substring(sutStartingPointForSubStringing, subStringLength);
                    changeReceivedData(received => received.Replace(String.Format("<sfmtAddressOptions>{0}<efmtAddressOptions>", dataToParse), String.Empty));
                }
            }

            // After 1001 ticks, about 2002 seconds, the buffer is emptied unless it holds an email
            // start tag, so a partly received email survives; the count restarts either way.
            if (_timerCounter > 1000)
            {
                changeReceivedData(received => received.IndexOf("<fmtstartemail>") == -1 ? String.Empty : received);
                _timerCounter = 0;
            }
        }

        /// <summary>
        /// Pending bytes are read into the buffer before Close, so a closed port leaves nothing
        /// unread.
        /// </summary>
        public void Disconnect()
        {
            if (_port != null && _port.IsOpen)
            {
                while (_port.BytesToRead > 0)
                {
                    String data = _port.ReadExisting();
                    changeReceivedData(received => received + data);
                }
                _port.Close();
                if (OnConnectionStateChanged != null)
                {
                    OnConnectionStateChanged(this, EventArgs.Empty);
                }
            }
            // Also when the port has already closed by itself, the timer stops and the singleton
            // is cleared. Handlers attached to this instance are not moved to the new one, so
            // subscribers attach again after reconnecting, once, to the new instance.
            if (_timer != null)
            {
                _timer.Enabled = false;
                _timer.Dispose();
                _timer = null;
            }
            _instance = null;
            _isPortBusy = false;
        }

        public Boolean IsPortOpen
        {
            get
            {
                return _port != null && _port.IsOpen;
            }
        }

        public Boolean IsPortBusy
        {
            get
            {
                return _isPortBusy;
            }
        }

        /// <summary>
        /// Static, so callers can list port names before any instance exists or Connect runs.
        /// </summary>
        public static String[] GetAllSerialPorts()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }
    }

    /// <summary>
    /// Carries the payload of an email frame with its tags removed.
    /// </summary>
    public class BridaliaSerialArgs : EventArgs
    {
        public string Data
        {
            get;
            set;
        }
    }
}
