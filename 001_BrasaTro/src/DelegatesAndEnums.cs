/*
 * Declares handler signatures and small value types shared across the namespace. Most delegates
 * take a sender and P2PSockEventArgs, and the rest take tree-view, reader-socket or other
 * event-argument types. Only shapes live here: no events, state or logic.
 */
namespace BrasaTro
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public delegate void CloseDelegate(object sender, P2PSockEventArgs e);

    public delegate void ConnectDelegate(object sender, P2PSockEventArgs e);

    public delegate void DataArrDelegate(object sender, P2PSockEventArgs args);

    public delegate void DisconnectDelegate(object sender, P2PSockEventArgs e);

    public delegate void DropDownTreeSelected(object sender, TreeViewEventArgs e);

    /// <summary>
    /// Mirrors the Win32 LASTINPUTINFO layout of two 32-bit fields. cbSize must be set to the
    /// struct's size, 8 bytes, before the structure is passed to the native call, and dwTime then
    /// holds a millisecond tick count.
    /// </summary>
    internal struct LASTINPUTINFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public int cbSize;
        [MarshalAs(UnmanagedType.U4)]
        public uint dwTime;
    }

    public delegate void MessageArrDelegate(object sender, P2PSockEventArgs args);

    public delegate void MessageDelegate(object sender, P2PSockEventArgs e);

    public delegate void NewUserConnectDelegate(object sender, P2PSockEventArgs args);

    public delegate void ReaderSocketChangedDelegate(object sender, ReaderSocketEventArgs e);

    public delegate void ReceiveDelegate(object sender, P2PSockEventArgs e);

    /// <summary>
    /// Enum members here carry implicit values from 0 in declaration order, so FirstRun is 0 and
    /// RegOK is 3. Reordering or inserting members changes any stored or compared integer.
    /// </summary>
    public enum Regstatus
    {
        FirstRun,
        TestRun,
        PcChanged,
        RegOK
    }

    public delegate void SendDelegate(object sender, P2PSockEventArgs e);

    public delegate void SendingDelegate(object sender, P2PSockEventArgs e);

    public delegate void ServerDataSendSuccessDelagate(object sender, P2PSockEventArgs args);

    public delegate void ServerStartSuccessDelegate(object sender, P2PSockEventArgs args);

    public delegate void ServerStopSuccessDelegate(object sender, P2PSockEventArgs args);

    public delegate void SockErrDelegate(object sender, P2PSockEventArgs e);

    public enum SplitterState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }

    public enum SysDogSocketStatus
    {
        NoDogInTest,
        NoDogNoTest,
        HasDogOK,
        NoDogPullout
    }

    public delegate void UserCloseDelagate(object sender, P2PSockEventArgs args);

    public enum VisualStyles
    {
        Mozilla,
        XP,
        Win9x,
        DoubleDots,
        Lines
    }

    public delegate void swtxHandlerMsgDelegate(object sender, swtxHandler_eventargs args);

    public delegate void taskserverMsgDelegate(object sender, taskserverEventArgs e);

    /// <summary>
    /// The connected, closed and dataup states are 0, 1 and 2 in that order.
    /// </summary>
    public enum tcpclientstatus
    {
        connected,
        closed,
        dataup
    }

    public delegate void xfHandlerMsgDelegate(object sender, xfhandler_eventargs args);
}
