/*
 * A shared test harness. It starts the program's singletons once, owns the fake boards on the
 * fixed ports and the single status window, and gives the tests reflection access to private
 * fields and handlers. Test parallelization is off for the assembly because every test class
 * shares these singletons, sockets and the window. WaitFor polls while pumping Windows messages,
 * WithDialogs lets a test drive a modal window from a timer tick on its own thread, and
 * MessageBoxes uses WithDialogs to read and close message boxes. FakeBoard stands in for a board's
 * socket: it frames what it sends with the program's own AddHeader and stores every body it
 * receives by message id for later lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MessagePack;
using ObstacleDetection.DevModel;
using ObstacleDetection.MessagePack;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObstacleDetection.Tests
{
    /// <summary>
    /// The program's parts started once per run as Program.Main starts them, in testenv/ whose
    /// config.ini points every address at 127.0.0.1; the master, slave and control boards'
    /// ports 8666 to 8668 are fake boards, and the status window is made once after them.
    /// </summary>
    static class TestEnv
    {
        /// <summary>
        /// The port FakeBoard.Send targets, where the program is expected to listen under testenv's
        /// configuration.
        /// </summary>
        public const int ProgramPort = 18600;
        /// <summary>
        /// Guards both the one-time start and the lazy creation of the window, since test classes
        /// call both from their constructors.
        /// </summary>
        private static readonly object s_lock = new object();
        private static FrmSetting s_frmSetting;
        public static FakeBoard MasterAndPower, Slave, MasterControl;

        public static void Start()
        {
            lock (s_lock)
            {
                // MasterAndPower also serves as the started marker. It is set only after Init
                // succeeded, so a failed start is retried by the next caller.
                if (MasterAndPower != null)
                {
                    return;
                }
                // Switching the working directory makes relative paths such as config.ini resolve
                // inside testenv.
                Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testenv"));
                CSingleInstance<CModelMgt>.GetInstance();
                Assert.True(CSingleInstance<CMessagePack>.GetInstance().Init());
                // These boards use fixed ports and board number 0; they exist to collect what the
                // program sends to those ports.
                MasterAndPower = new FakeBoard(0, 8666);
                Slave = new FakeBoard(0, 8667);
                MasterControl = new FakeBoard(0, 8668);
            }
        }

        public static FrmSetting Setting
        {
            get
            {
                // Start runs first so that the fake boards are already listening when the window's
                // construction sends its first commands.
                Start();
                lock (s_lock)
                {
                    if (s_frmSetting == null)
                    {
                        s_frmSetting = new FrmSetting();
                    }
                    return s_frmSetting;
                }
            }
        }

        public static T Get<T>(object obj, string name)
        {
            // Walks up the base types because a private field is only found on the type that
            // declares it, for example FrmFtpFileDownload's controls when the object is a
            // download.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    return (T)f.GetValue(obj);
                }
            }
            // Throws instead of returning a default value, so a misspelt name fails at once.
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static void Call(object obj, string name, params object[] args)
        {
            // Unlike Get, this does not walk the base types, so a private handler declared on a
            // base class is not found. An exception thrown by the handler arrives wrapped in
            // TargetInvocationException.
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obj, args);
        }

        public static bool WaitFor(Func<bool> cond, int ms = 5000)
        {
            // The deadline is checked only after the condition fails, so a condition that becomes
            // true is still reported at the last moment. On timeout the method returns false
            // without throwing, and the caller asserts.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                // Pumping messages lets UI-thread work such as form handlers and dialogs run while
                // the test waits on this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Runs the action on this thread and hands each form it opens to onForm.</summary>
        public static void WithDialogs(Action action, Action<Form> onForm)
        {
            // A WinForms timer ticks through this thread's message loop, so it still fires while
            // action is blocked inside a modal ShowDialog loop.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                // Every 100 ms the modal forms are collected first and handed on afterwards,
                // because onForm usually closes them and Application.OpenForms must not change
                // during the enumeration. A form left open is handed over again on the next tick.
                timer.Tick += (s, e) =>
                {
                    List<Form> forms = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                    {
                        // Only modal forms are passed on; non-modal open windows are left alone.
                        if (f.Modal)
                        {
                            forms.Add(f);
                        }
                    }
                    forms.ForEach(onForm);
                };
                timer.Start();
                // When action returns, the timer is disposed, so no tick runs after that. If no
                // modal form opens, onForm is never called.
                action();
            }
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        public static List<string> MessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            WithDialogs(action, f =>
            {
                // Each modal form is expected to have a msgbox_text field; any other modal form
                // makes Get throw.
                texts.Add(Get<string>(f, "msgbox_text"));
                f.Close();
            });
            return texts;
        }
    }

    /// <summary>
    /// A board on 127.0.0.1: sends framed messages to the program from its own socket, keeps every
    /// message the program sends to it, and answers them through Answer when that is set.
    /// </summary>
    class FakeBoard : IDisposable
    {
        /// <summary>
        /// Bound to loopback. Port 0 lets the system choose a free port, which EndPoint then
        /// reports.
        /// </summary>
        private readonly UdpClient m_udp;
        /// <summary>
        /// Pairs of message id and MessagePack body without the header, in arrival order. Code
        /// locks the list itself because the receive thread writes to it while tests read it.
        /// </summary>
        private readonly List<KeyValuePair<ushort, byte[]>> m_received = new List<KeyValuePair<ushort, byte[]>>();
        public readonly ushort BoardNo;
        /// <summary>
        /// Called on the receive thread for each incoming message; a non-null result is sent back
        /// to where the message came from.
        /// </summary>
        public Func<ushort, byte[], CMessageBase> Answer;

        public FakeBoard(ushort boardNo, int port = 0)
        {
            BoardNo = boardNo;
            m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            // A background thread, so an undisposed board does not keep the test process alive;
            // Dispose ends the thread by closing the socket.
            new Thread(ReceiveLoop) { IsBackground = true }.Start();
        }

        public IPEndPoint EndPoint { get { return (IPEndPoint)m_udp.Client.LocalEndPoint; } }

        public static byte[] Frame<T>(T msg) where T : CMessageBase
        {
            // Uses the program's own AddHeader, so the frames have the header layout that
            // DataReceive checks.
            return CSingleInstance<CMessagePack>.GetInstance().AddHeader(MessagePackSerializer.Serialize(msg));
        }

        public void Send<T>(T msg, ushort msgid) where T : CMessageBase
        {
            // The sender is this board and the receiver is the program's 0x0100; msgid decides
            // which class the program decodes.
            msg.cMsgDefine.sender = BoardNo;
            msg.cMsgDefine.receiver = 0x0100;
            msg.cMsgDefine.msgid = msgid;
            byte[] data = Frame(msg);
            m_udp.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, TestEnv.ProgramPort));
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data;
                try
                {
                    // Closing the socket makes Receive throw, and that is the loop's only exit.
                    data = m_udp.Receive(ref from);
                }
                catch (Exception)
                {
                    return;
                }
                // Bytes 2 and 3 hold the body length, low byte first, read here with BitConverter
                // on a little-endian machine; the body starts after the four header bytes.
                byte[] body = new byte[BitConverter.ToUInt16(data, 2)];
                Array.Copy(data, 4, body, 0, body.Length);
                // The body is decoded as the base class only to read the id; the raw body is kept
                // so Wait can decode it later as the concrete type.
                ushort msgid = MessagePackSerializer.Deserialize<CMessageBase>(body).cMsgDefine.msgid;
                lock (m_received)
                {
                    m_received.Add(new KeyValuePair<ushort, byte[]>(msgid, body));
                }
                // Answer is called outside the lock, so a slow callback does not block Count or
                // Wait.
                CMessageBase answer = Answer == null ? null : Answer(msgid, body);
                if (answer != null)
                {
                    answer.cMsgDefine.sender = BoardNo;
                    answer.cMsgDefine.receiver = 0x0100;
                    // Serializes with the answer's runtime type instead of the static
                    // CMessageBase, so the subclass's fields such as Set_Status are written.
                    byte[] frame = CSingleInstance<CMessagePack>.GetInstance().AddHeader(MessagePackSerializer.Serialize(answer.GetType(), answer));
                    // The answer goes back to the endpoint the request came from.
                    m_udp.Send(frame, frame.Length, from);
                }
            }
        }

        public int Count(ushort msgid)
        {
            lock (m_received)
            {
                return m_received.FindAll(p => p.Key == msgid).Count;
            }
        }

        /// <summary>The messages with this id after the first 'skip' of them, once 'count' of those have come.</summary>
        public List<T> Wait<T>(ushort msgid, int skip = 0, int count = 1, int ms = 5000)
        {
            // The result of the wait is ignored: after a timeout the list is simply shorter, and a
            // caller that indexes [0] fails there.
            TestEnv.WaitFor(() => Count(msgid) >= skip + count, ms);
            List<T> result = new List<T>();
            lock (m_received)
            {
                foreach (KeyValuePair<ushort, byte[]> p in m_received)
                {
                    // skip-- <= 0 compares before it decrements. With skip 2, the first two
                    // matches see 2 and 1 and are passed over, and the third sees 0 and is taken.
                    // Every later match is taken too, so the list can hold more than count items.
                    if (p.Key == msgid && skip-- <= 0)
                    {
                        result.Add(MessagePackSerializer.Deserialize<T>(p.Value));
                    }
                }
            }
            return result;
        }

        public void Dispose()
        {
            m_udp.Close();
        }
    }
}
