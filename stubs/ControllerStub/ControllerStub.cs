// A stand-in for the ССДУ-02 metering controller, not the real device. It answers the utility's
// driver over TCP on 127.0.0.1 as ../shared/PROTOCOL.md describes, building every reply from the
// state it keeps in memory.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SSDUUtil.Stubs
{
    public class ControllerStub
    {
        /// <summary>Node table slots 0..255; slot 0 is the controller itself.</summary>
        private const int NodeCount = 256;
        /// <summary>Serial number of the controller (node 0's SERIAL_NUM).</summary>
        public const string ControllerSerial = "0201000001";

        private readonly object sync = new object();
        private readonly MNodeCfgGS[] nodes = new MNodeCfgGS[NodeCount];
        private readonly byte[] adminPass = Encoding.ASCII.GetBytes("00000000");
        private readonly byte[] comercPass = Encoding.ASCII.GetBytes("00000000");
        private readonly MConfigSSDU config = new MConfigSSDU();
        private readonly MSSDUPort[] ports = { new MSSDUPort(), new MSSDUPort(), new MSSDUPort(), new MSSDUPort() };
        private readonly MConfModM10 smtp = new MConfModM10();
        private readonly byte[] daysOff = new byte[12 * 4]; // UInt32 per month: bit d-1 = day d is a day off
        private readonly byte[] tarifs = new byte[4 * 2 * 12 * 48]; // block, day type, month: MDailyTarifs
        private readonly MTaskCfg[] tasks = new MTaskCfg[8];
        private readonly List<byte[]> events = new List<byte[]>(); // MEvent records, newest first
        private readonly string[] groupSerials = { "9000000001", "9000000002" }; // group meters
        private readonly int[][] groupNodes = { new[] { 1, 2 }, new[] { 3 } }; // their sub meters (nodes)
        // E+, E-, R+, R- counted per hour by meter 1 (meter n: n times that; a half-hour slice: k / 2)
        private static readonly float[] rates = { 0.5f, 0.05f, 0.2f, 0.02f };
        private TimeSpan clock; // the controller's clock minus the machine's
        private byte rej; // 1 = configuration mode, 0 = normal
        private TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public ControllerStub()
        {
            for (int i = 0; i < NodeCount; i++) nodes[i] = Blank();
            for (int i = 0; i < tasks.Length; i++) tasks[i] = new MTaskCfg { cron = new MDateTime(0, 0, 0, 0, 0, 0) };
            SetNode(0, 1, 0, ControllerSerial).soft_ver = 0x0303;
            // meters on COM3 (n_port 2)
            SetNode(1, 2, 11, "1010000011").n_port = 2; // CC101
            SetNode(2, 3, 12, "3010000012").n_port = 2; // CC301
            SetNode(3, 4, 13, "1040000013").n_port = 2; // CC101P
            // production dates: each meter has data from its own
            nodes[1].produce_date = new MDateTime(25, 1, 1, 0, 0, 0);
            nodes[2].produce_date = new MDateTime(25, 6, 1, 0, 0, 0);
            nodes[3].produce_date = new MDateTime(26, 1, 1, 0, 0, 0);
        }

        private MNodeCfgGS SetNode(int n, byte type, ushort netAdr, string serial)
        {
            MNodeCfgGS node = nodes[n];
            node.node_type = type;
            node.net_adr = netAdr;
            node.serial_num = Encoding.ASCII.GetBytes(serial);
            return node;
        }

        /// <summary>An empty slot: every field zero, dates included.</summary>
        private static MNodeCfgGS Blank()
        {
            MNodeCfgGS node = new MNodeCfgGS();
            node.produce_date = new MDateTime(0, 0, 0, 0, 0, 0);
            node.check_date = new MDateTime(0, 0, 0, 0, 0, 0);
            return node;
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 picks a free port) and returns the port in use. Each client
        /// is served on a background thread until it closes the connection.
        /// </summary>
        public int Start(int port)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            listener = l;
            new Thread(() => AcceptLoop(l)) { IsBackground = true }.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        /// <summary>Stops listening and closes the open connections.</summary>
        public void Stop()
        {
            listener?.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
                clients.Clear();
            }
        }

        private void AcceptLoop(TcpListener l)
        {
            while (true)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); }
                catch { return; } // listener stopped
                lock (clients) clients.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient c)
        {
            try
            {
                c.NoDelay = true;
                NetworkStream s = c.GetStream();
                byte[] head = new byte[4];
                while (ReadFull(s, head, 0, 4))
                {
                    int len = head[2] | (head[3] << 8);
                    if (len < 8) break; // no way to find the next frame; drop the link
                    byte[] req = new byte[len];
                    Array.Copy(head, req, 4);
                    if (!ReadFull(s, req, 4, len - 4)) break;
                    byte[] reply = Answer(req);
                    s.Write(reply, 0, reply.Length);
                }
            }
            catch { }
            finally
            {
                lock (clients) clients.Remove(c);
                c.Close();
            }
        }

        private static bool ReadFull(NetworkStream s, byte[] buf, int off, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, off, count);
                if (n <= 0) return false;
                off += n;
                count -= n;
            }
            return true;
        }

        /// <summary>
        /// Builds the reply to one whole request frame; a null result from the handler (or any
        /// exception) is sent as refused (result 1) with no data.
        /// </summary>
        private byte[] Answer(byte[] req)
        {
            byte[] data = new byte[req.Length - 8];
            Array.Copy(req, 8, data, 0, data.Length);
            byte[] ans;
            try
            {
                lock (sync) ans = req[1] == (byte)TypeFunc.fSSDUPrmEX ? Handle((TypePrmSSDU)req[6], (TypeActSSDU)req[7], data) : null;
            }
            catch { ans = null; }
            if (ans != null && ans.Length + 6 > 0xFFFF) ans = null;
            byte[] r = new byte[6 + (ans?.Length ?? 0)];
            r[0] = req[0];
            r[1] = (byte)TypeFunc.fSSDUPrmEX;
            r[2] = (byte)r.Length;
            r[3] = (byte)(r.Length >> 8);
            r[4] = req[6];
            r[5] = (byte)(ans == null ? 1 : 0);
            if (ans != null) Array.Copy(ans, 0, r, 6, ans.Length);
            return r;
        }

        /// <summary>
        /// One case per parameter: returns the reply data (empty for a done write) or null to
        /// refuse. Called under the state lock.
        /// </summary>
        private byte[] Handle(TypePrmSSDU prm, TypeActSSDU act, byte[] d)
        {
            switch (prm)
            {
                case TypePrmSSDU.tpssRejControl: return RejControl(act, d);
                case TypePrmSSDU.tpssChangePassword: return act == TypeActSSDU.actWrite ? ChangePassword(d) : null;
                case TypePrmSSDU.tpssConfigNode: return ConfigNode(act, d);
                case TypePrmSSDU.tpssConfigSSDU: return ConfigSSDU(act, d);
                case TypePrmSSDU.tpssPortParam: return PortParam(act, d);
                case TypePrmSSDU.tpssSmtpCfg: return SmtpCfg(act, d);
                case TypePrmSSDU.tpssDateTime: return DateTimeSet(act, d);
                case TypePrmSSDU.tpssWeekDay: return Months(act, d, act == TypeActSSDU.actRead ? 0 : 8, daysOff, 0, 4, 7); // Календарь
                case TypePrmSSDU.tpssTarif: return Tarif(act, d);
                case TypePrmSSDU.tpssMailFlag: return MailFlag(act, d);
                case TypePrmSSDU.tpssArhiv: return act == TypeActSSDU.actRead ? Arhiv(d) : null;
                case TypePrmSSDU.tpssFullE:
                case TypePrmSSDU.tpssDayE:
                case TypePrmSSDU.tpssMonthE: return act == TypeActSSDU.actRead ? Energy(prm == TypePrmSSDU.tpssFullE, d) : null;
                case TypePrmSSDU.tpssGroupEp: return act == TypeActSSDU.actRead ? GroupEp(d) : null;
                default: return null;
            }
        }

        // read: -> MCurRej (rej, node, progress, dummy). write: AdminPass(8) + rej(1).
        private byte[] RejControl(TypeActSSDU act, byte[] d)
        {
            if (act == TypeActSSDU.actRead) return new byte[] { rej, 0, 0, 0 };
            if (act != TypeActSSDU.actWrite || d.Length != 9 || d[8] > 1 || !Pass(adminPass, d, 0)) return null;
            rej = d[8];
            return new byte[0];
        }

        // write: QSetT6(1 admin | 2 commercial) + per chosen section (admin first) old(8) + new(8).
        private byte[] ChangePassword(byte[] d)
        {
            int[] sel = Set(d, 0, out int pos);
            if (sel == null || d[0] != (byte)TypeSet.setType6 || sel[0] < 1 || sel[0] > 3) return null;
            List<byte[]> chosen = new List<byte[]>();
            if ((sel[0] & 1) != 0) chosen.Add(adminPass);
            if ((sel[0] & 2) != 0) chosen.Add(comercPass);
            if (d.Length != pos + 16 * chosen.Count) return null;
            for (int i = 0; i < chosen.Count; i++)
                if (!Pass(chosen[i], d, pos + 16 * i)) return null; // nothing changes
            for (int i = 0; i < chosen.Count; i++)
                Array.Copy(d, pos + 16 * i + 8, chosen[i], 0, 8);
            Event(9); // Пароль
            return new byte[0];
        }

        // read: QSet of nodes + QSetT6(field mask) -> MNodeCfgGS.ToStream(mask) per node.
        // write (configuration mode, nodes 1..255): the same sets + one record per node.
        private byte[] ConfigNode(TypeActSSDU act, byte[] d)
        {
            int[] list = Set(d, 0, out int n1);
            if (list == null || d.Length < n1 + 3 || d[n1] != (byte)TypeSet.setType6) return null;
            ushort mask = (ushort)Set(d, n1, out int n2)[0];
            int pos = n1 + n2;
            int rec = new MNodeCfgGS().ToStream(mask, null, 0);
            foreach (int n in list)
                if (n < 0 || n >= NodeCount || (n == 0 && act == TypeActSSDU.actWrite)) return null;
            if (act == TypeActSSDU.actRead)
            {
                if (d.Length != pos) return null;
                byte[] r = new byte[list.Length * rec];
                for (int i = 0; i < list.Length; i++) nodes[list[i]].ToStream(mask, r, i * rec);
                return r;
            }
            if (act != TypeActSSDU.actWrite || rej != 1 || d.Length != pos + list.Length * rec) return null;
            for (int i = 0; i < list.Length; i++)
            {
                MNodeCfgGS node = nodes[list[i]];
                node.FromStream(mask, d, pos + i * rec);
                if (node.node_type == 0) nodes[list[i]] = Blank(); // an empty slot keeps nothing
            }
            Event(5); // Узлы
            return new byte[0];
        }

        /// <summary>
        /// Common read/write of a stored record after the request's sets (pos): a read sends
        /// what "to" writes into size bytes; a write (configuration mode only) must carry exactly
        /// size bytes, is stored by "from" and recorded with reason bit "reason".
        /// </summary>
        private byte[] ReadWrite(TypeActSSDU act, byte[] d, int pos, int size, Action<byte[]> to, Action from, int reason)
        {
            if (act == TypeActSSDU.actRead)
            {
                if (d.Length != pos) return null;
                byte[] r = new byte[size];
                to(r);
                return r;
            }
            if (act != TypeActSSDU.actWrite || rej != 1 || d.Length != pos + size) return null;
            from();
            Event(reason);
            return new byte[0];
        }

        // QSet of field numbers 0..7 (-> mask bits) [+ MConfigSSDU fields].
        private byte[] ConfigSSDU(TypeActSSDU act, byte[] d)
        {
            int[] fields = Set(d, 0, out int pos);
            if (fields == null) return null;
            byte mask = 0;
            foreach (int f in fields)
            {
                if (f < 0 || f > 7) return null;
                mask |= (byte)(1 << f);
            }
            return ReadWrite(act, d, pos, config.ToStream(mask, null, 0), r => config.ToStream(mask, r, 0), () => config.FromStream(mask, d, pos), 3); // ССДУ
        }

        // QSet of ports 0..3 + QSetT0(field mask) [+ one MSSDUPort per port].
        private byte[] PortParam(TypeActSSDU act, byte[] d)
        {
            int[] list = Set(d, 0, out int n1), mask = Set(d, n1, out int n2);
            if (list == null || mask == null) return null;
            foreach (int p in list)
                if (p < 0 || p > 3) return null;
            int pos = n1 + n2, rec = new MSSDUPort().ToStream((byte)mask[0], null, 0);
            return ReadWrite(act, d, pos, list.Length * rec,
                r => { for (int i = 0; i < list.Length; i++) ports[list[i]].ToStream((byte)mask[0], r, i * rec); },
                () => { for (int i = 0; i < list.Length; i++) ports[list[i]].FromStream((byte)mask[0], d, pos + i * rec); }, 4); // Порты
        }

        // QSetT6(mask) [+ MConfModM10.ToStream(mask)].
        private byte[] SmtpCfg(TypeActSSDU act, byte[] d)
        {
            int[] mask = Set(d, 0, out int pos);
            if (mask == null || d[0] != (byte)TypeSet.setType6) return null;
            ushort m = (ushort)mask[0];
            return ReadWrite(act, d, pos, smtp.ToStream(m, null, 0), r => smtp.ToStream(m, r, 0), () => smtp.FromStream(m, d, pos), 11); // GSM модуль
        }

        // read: -> MDateTime, the clock running on from the time last set.
        // write: ComercPass(8) + MDateTime.
        private byte[] DateTimeSet(TypeActSSDU act, byte[] d)
        {
            if (act == TypeActSSDU.actRead)
            {
                if (d.Length != 0) return null;
                byte[] r = new byte[6];
                Now().ToStream(r, 0);
                return r;
            }
            if (act != TypeActSSDU.actWrite || d.Length != 14 || !Pass(comercPass, d, 0)) return null;
            DateTime set = new MDateTime(d, 8).ToDateTime();
            if (set == DateTime.MinValue) return null; // not a valid date
            clock = set - DateTime.Now;
            Event(2); // Время
            return new byte[0];
        }

        private MDateTime Now()
        {
            MDateTime now = new MDateTime();
            now.FromDateTime(DateTime.Now + clock);
            return now;
        }

        /// <summary>Adds an event with the reason bit (a FrameArhCorrect column) at the controller's time.</summary>
        private void Event(int bit)
        {
            byte[] e = new byte[10];
            Now().ToStream(e, 0);
            e[6] = (byte)(1 << bit);
            e[7] = (byte)((1 << bit) >> 8);
            events.Insert(0, e);
        }

        /// <summary>Checks the password at d[off]; a wrong one is recorded (reason bit 10, "Хакер").</summary>
        private bool Pass(byte[] pass, byte[] d, int off)
        {
            if (d.Length >= off + 8 && Same(pass, d, off)) return true;
            Event(10);
            return false;
        }

        // [ComercPass(8) +] QSetT0(block 0..3) + QSetT0(day type: 0 working, 1 day off) + QSet of
        // months 1..12 [+ 48 bytes per month] -> 48 bytes (MDailyTarifs) per month.
        private byte[] Tarif(TypeActSSDU act, byte[] d)
        {
            int off = act == TypeActSSDU.actRead ? 0 : 8;
            int[] block = Set(d, off, out int n1), day = Set(d, off + n1, out int n2);
            if (block == null || day == null || block[0] > 3 || day[0] > 1) return null;
            return Months(act, d, off + n1 + n2, tarifs, (block[0] * 2 + day[0]) * 12 * 48, 48, 6); // Тарифы
        }

        /// <summary>
        /// A record of size bytes per month, kept in store from first on: the QSet of months 1..12
        /// at d[off], then for a write size bytes per month. A read returns the records; a write or a
        /// clear (all zero) carries ComercPass at d[0] and is recorded with reason bit "reason".
        /// </summary>
        private byte[] Months(TypeActSSDU act, byte[] d, int off, byte[] store, int first, int size, int reason)
        {
            int[] months = Set(d, off, out int len);
            if (months == null) return null;
            foreach (int m in months)
                if (m < 1 || m > 12) return null;
            int pos = off + len;
            if (act == TypeActSSDU.actRead)
            {
                if (d.Length != pos) return null;
                byte[] r = new byte[size * months.Length];
                for (int i = 0; i < months.Length; i++) Array.Copy(store, first + size * (months[i] - 1), r, size * i, size);
                return r;
            }
            int data = act == TypeActSSDU.actWrite ? size * months.Length : 0;
            if ((act != TypeActSSDU.actWrite && act != TypeActSSDU.actClear) || d.Length != pos + data || !Pass(comercPass, d, 0)) return null;
            for (int i = 0; i < months.Length; i++)
            {
                if (data == 0) Array.Clear(store, first + size * (months[i] - 1), size);
                else Array.Copy(d, pos + size * i, store, first + size * (months[i] - 1), size);
            }
            Event(reason);
            return new byte[0];
        }

        // QSet of entries 0..7 [+ one MTaskCfg per entry] (write in configuration mode).
        private byte[] MailFlag(TypeActSSDU act, byte[] d)
        {
            int[] list = Set(d, 0, out int pos);
            if (list == null) return null;
            foreach (int t in list)
                if (t < 0 || t > 7) return null;
            return ReadWrite(act, d, pos, 10 * list.Length,
                r => { for (int i = 0; i < list.Length; i++) tasks[list[i]].ToStream(r, 10 * i); },
                () => { for (int i = 0; i < list.Length; i++) tasks[list[i]].FromStream(d, pos + 10 * i); }, 12); // Расписание
        }

        // QSetT0(1) + QSetT4(first, count) -> count MEvent records, newest first; unused slots zero.
        private byte[] Arhiv(byte[] d)
        {
            int[] arh = Set(d, 0, out int n1), list = Set(d, n1, out int n2);
            if (arh == null || list == null || arh[0] != 1 || d.Length != n1 + n2) return null;
            byte[] r = new byte[10 * list.Length];
            for (int i = 0; i < list.Length; i++)
                if (list[i] < events.Count) events[list[i]].CopyTo(r, 10 * i);
            return r;
        }

        // QSet of nodes [+ MDateTime for DayE / MonthE] -> per node an MEpSrez block of its counters
        // at the controller's now (FullE) or at the time sent.
        private byte[] Energy(bool now, byte[] d)
        {
            int[] list = Set(d, 0, out int pos);
            if (list == null || d.Length != pos + (now ? 0 : 6)) return null;
            DateTime t = (now ? Now() : new MDateTime(d, pos)).ToDateTime();
            List<byte> r = new List<byte>();
            foreach (int n in list)
            {
                if (n < 0 || n >= NodeCount) return null;
                Block(r, Values(n, t, t, start => (float)(t - start).TotalHours));
            }
            return r.ToArray();
        }

        // [0] -> UInt32 count of group meters.
        // [1, group id, QSetT1(from,to), RegN(2), b1, b2, b3]: per group meter from..to, RegN 3 ->
        // serial(10) + UInt32 count of its sub meters; RegN 4 (month, day, half-hour) -> the sum of
        // its sub meters' slices. [2, group id, QSetT0(group), QSetT1(from,to), RegN(1), b1, b2, b3]:
        // per sub meter from..to, RegN 0 -> length byte + serial; RegN 2 (month, day, half-hour) -> its slice.
        private byte[] GroupEp(byte[] d)
        {
            if (d.Length == 1 && d[0] == 0) return BitConverter.GetBytes((uint)groupSerials.Length);
            if (d.Length < 2 || d[0] < 1 || d[0] > 2) return null;
            int n1 = 0;
            int[] grp = d[0] == 2 ? Set(d, 2, out n1) : new[] { 0 }, list = Set(d, 2 + n1, out int n2);
            int pos = 2 + n1 + n2 + (d[0] == 1 ? 2 : 1); // past RegN
            if (grp == null || list == null || grp[0] >= groupNodes.Length || d.Length != pos + 3) return null;
            int reg = d[0] == 1 ? d[pos - 2] | (d[pos - 1] << 8) : d[pos - 1];
            int[] subs = groupNodes[grp[0]];
            List<byte> r = new List<byte>();
            foreach (int i in list)
            {
                if (i >= (d[0] == 1 ? groupSerials.Length : subs.Length)) return null;
                switch ((d[0], reg))
                {
                    case (1, 3):
                        r.AddRange(Encoding.ASCII.GetBytes(groupSerials[i]));
                        r.AddRange(BitConverter.GetBytes((uint)groupNodes[i].Length));
                        break;
                    case (1, 4): Block(r, Sum(groupNodes[i], d, pos)); break;
                    case (2, 0): r.Add((byte)nodes[subs[i]].serial_num.Length); r.AddRange(nodes[subs[i]].serial_num); break;
                    case (2, 2): Block(r, Slice(subs[i], d, pos)); break;
                    default: return null;
                }
            }
            return r.ToArray();
        }

        /// <summary>The sum of the slices (see Slice) of meters ns that have data; null when none has.</summary>
        private float[] Sum(int[] ns, byte[] d, int pos)
        {
            float[] sum = null;
            foreach (int n in ns)
            {
                float[] e = Slice(n, d, pos);
                if (e == null) continue;
                sum = sum ?? new float[4];
                for (int i = 0; i < 4; i++) sum[i] += e[i];
            }
            return sum;
        }

        /// <summary>
        /// Meter n's half-hour slice given by d[pos..pos+2] = month, day, half-hour 0..47, in the
        /// controller's year or the year before when that slot would start after its now; null when
        /// the meter has no data for the whole slot or the date is impossible.
        /// </summary>
        private float[] Slice(int n, byte[] d, int pos)
        {
            int hh = d[pos + 2];
            MDateTime slot = new MDateTime(Now().year, d[pos], d[pos + 1], (byte)(hh / 2), (byte)(hh % 2 * 30), 0);
            if (slot.ToDateTime() > Now().ToDateTime()) slot.year--;
            DateTime from = slot.ToDateTime(); // MinValue for an impossible date: before any data start
            return Values(n, from, from.AddMinutes(30), start => (1 + hh / 48f) / 2);
        }

        /// <summary>
        /// Meter n's E+, E-, R+, R- for the time from..to: rates * n * x(its data start), or null when
        /// it has no data then: an empty slot, no valid production date (the data start), from before
        /// the start or to after the controller's now.
        /// </summary>
        private float[] Values(int n, DateTime from, DateTime to, Func<DateTime, float> x)
        {
            DateTime start = nodes[n].produce_date.ToDateTime();
            if (nodes[n].node_type == 0 || start == DateTime.MinValue || from < start || to > Now().ToDateTime()) return null;
            float k = x(start);
            return Array.ConvertAll(rates, v => v * n * k);
        }

        /// <summary>Adds an MEpSrez block: length byte 16 + the four floats, or length byte 0 for none.</summary>
        private static void Block(List<byte> r, float[] e)
        {
            r.Add((byte)(e == null ? 0 : 16));
            if (e != null) foreach (float v in e) r.AddRange(BitConverter.GetBytes(v));
        }

        private static bool Same(byte[] pass, byte[] d, int off)
        {
            for (int i = 0; i < 8; i++)
                if (d[off + i] != pass[i]) return false;
            return true;
        }

        /// <summary>
        /// Decodes the QSet at d[off] (layouts of QSetT0..QSetT6): its values and, in len, its
        /// byte length. Null for an unknown type, a short buffer or an empty/reversed range.
        /// </summary>
        private static int[] Set(byte[] d, int off, out int len)
        {
            len = 0;
            if (off >= d.Length) return null;
            int a = off + 1 < d.Length ? d[off + 1] : -1, b = off + 2 < d.Length ? d[off + 2] : -1;
            switch ((TypeSet)d[off])
            {
                case TypeSet.setType0: len = 2; return a < 0 ? null : new[] { a };
                case TypeSet.setType1: len = 3; return b < 0 ? null : Range(a, b - a + 1, 1);  // first, last
                case TypeSet.setType2:
                case TypeSet.setType4: len = 3; return b < 0 ? null : Range(a, b, 1);          // first, count
                case TypeSet.setType3: len = 3; return b < 0 ? null : Range(a, a - b + 1, -1); // first down to last
                case TypeSet.setType5:
                    if (a < 0 || off + 2 + a > d.Length) return null;
                    len = 2 + a;
                    int[] v = new int[a];
                    for (int i = 0; i < a; i++) v[i] = d[off + 2 + i];
                    return v;
                case TypeSet.setType6: len = 3; return b < 0 ? null : new[] { a | (b << 8) }; // ushort LE
                default: return null;
            }
        }

        private static int[] Range(int first, int count, int step)
        {
            if (count < 1) return null;
            int[] v = new int[count];
            for (int i = 0; i < count; i++) v[i] = first + i * step;
            return v;
        }

        static void Main(string[] args)
        {
            ControllerStub stub = new ControllerStub();
            int port = stub.Start(int.Parse(args[0]));
            Console.WriteLine("ControllerStub listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
