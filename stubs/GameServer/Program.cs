// Stands in for the game's server: listens on 127.0.0.1, speaks the client's protocol (a varint
// length, a 2-byte opcode, protobuf) through the project's own message classes and serializer,
// answers the login flow with the role it keeps for each account, answers billing asks as unpaid
// and, after each login, sends the messages listed in a script file.
//   dotnet run --project stubs/GameServer -- --port N [--script FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using Shark;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            string script = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = args[++i];
                else if (args[i] == "--script") script = args[++i];
            }
            Server server = new Server(string.IsNullOrEmpty(port) ? 7100 : int.Parse(port), script);
            server.Start();
            Console.WriteLine("[server] listening on 127.0.0.1:" + server.Port + (script != null ? ", script " + script : ""));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// The role the server keeps for an account: made at the account's first login, in the first
    /// scene of Tab_SceneClass.
    /// </summary>
    public class Role
    {
        public string Account;
        public string Name;
        public long Guid;
        public int ServerId;
        public int Level = 1;
        public int MenPai = 10;
        public int Sex = 1;
        public long HpMax = 1000;
        public long Hp = 1000;
        public int SceneClass = 1;
        public float PosX;
        public float PosZ;
        public int PkMode;
        // The role's base data (GC_UserBaseData): its bag, realm and one of each growth system's
        // pieces; no guild (-1).
        public int BagSize = 100;
        public int RealmBigLevel = 1;
        public int RealmSmallLevel = 1;
        public long GuildId = -1;
    }

    public class Server
    {
        public int Port;
        /// <summary>
        /// The class name of every message received, in order.
        /// </summary>
        public List<string> Received = new List<string>();

        string m_ScriptFile;
        TcpListener m_Listener;
        Dictionary<string, Role> m_Roles = new Dictionary<string, Role>();
        Dictionary<string, string> m_Sessions = new Dictionary<string, string>();
        int m_NextId = 0;
        int[] m_Scene;

        /// <param name="port">0 takes a free port (read Port after Start).</param>
        public Server(int port, string scriptFile)
        {
            Port = port;
            m_ScriptFile = scriptFile;
        }

        public void Start()
        {
            // The client's own opcode table (ProtoNetSerialize plus the [Message] ids).
            NetworkSystem.Instance.Init();
            m_Scene = FirstScene();
            m_Listener = new TcpListener(IPAddress.Loopback, Port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = m_Listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                Session session = new Session(this, client);
                Thread t = new Thread(session.Run);
                t.IsBackground = true;
                t.Start();
            }
        }

        public void Log(string text)
        {
            Console.WriteLine("[server] " + text);
        }

        public void OnReceived(object msg)
        {
            lock (Received) Received.Add(msg.GetType().Name);
            Log("recv " + msg.GetType().Name + " " + JsonConvert.SerializeObject(msg));
        }

        public Role GetRole(string account)
        {
            lock (m_Roles)
            {
                Role role;
                if (!m_Roles.TryGetValue(account, out role))
                {
                    m_NextId++;
                    role = new Role();
                    role.Account = account;
                    role.Name = account;
                    role.Guid = 100000 + m_NextId;
                    role.ServerId = m_NextId;
                    role.SceneClass = m_Scene[0];
                    role.PosX = m_Scene[1];
                    role.PosZ = m_Scene[2];
                    role.PkMode = m_Scene[3];
                    m_Roles[account] = role;
                }
                return role;
            }
        }

        /// <summary>
        /// The role with this guid, or null.
        /// </summary>
        public Role RoleOfGuid(long guid)
        {
            lock (m_Roles)
                return m_Roles.Values.FirstOrDefault(r => r.Guid == guid);
        }

        public string NewSession(string account)
        {
            lock (m_Sessions)
            {
                string session = account + "-" + (m_Sessions.Count + 1);
                m_Sessions[session] = account;
                return session;
            }
        }

        public string AccountOfSession(string session)
        {
            lock (m_Sessions)
            {
                string account;
                m_Sessions.TryGetValue(session ?? "", out account);
                return account;
            }
        }

        /// <summary>
        /// The script's messages, one a line: a message class name of the Shark namespace, then its
        /// fields as JSON; "wait SECONDS" holds the rest back that long (a TimeSpan in the list).
        /// Blank lines and lines starting with # are skipped. A line "on CG_Xxx ..." is a reply: it is
        /// read only for the client's message named (reply), the others only without. A paid billing
        /// answer is refused: logged, not sent.
        /// </summary>
        public List<object> ReadScript(string reply = null)
        {
            List<object> list = new List<object>();
            if (string.IsNullOrEmpty(m_ScriptFile))
                return list;
            foreach (string raw in File.ReadAllLines(m_ScriptFile))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("on "))
                {
                    string[] on = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (on.Length < 3 || on[1] != reply)
                        continue;
                    line = on[2];
                }
                else if (reply != null)
                    continue;
                int sp = line.IndexOfAny(new char[] { ' ', '\t' });
                string name = sp < 0 ? line : line.Substring(0, sp);
                string json = sp < 0 ? "{}" : line.Substring(sp + 1).Trim();
                if ((name == "GC_UserBaseData" || name == "GC_Sync_MissionList") && reply == null)
                    continue;
                if (name == "wait")
                {
                    list.Add(TimeSpan.FromSeconds(double.Parse(json, System.Globalization.CultureInfo.InvariantCulture)));
                    continue;
                }
                Type type = typeof(NetworkSystem).Assembly.GetType("Shark." + name);
                if (type == null || !ProtoNetSerializeHelper.s_DicIDName.ContainsKey(type))
                {
                    Log("script: no message class with an opcode named " + name);
                    continue;
                }
                try
                {
                    object msg = JsonConvert.DeserializeObject(json.Length == 0 ? "{}" : json, type);
                    if (IsPaid(msg))
                    {
                        Log("script: refused " + line + ": the server answers every pay unpaid");
                        continue;
                    }
                    list.Add(msg);
                }
                catch (JsonException ex)
                {
                    Log("script: bad fields for " + name + ": " + ex.Message);
                }
            }
            return list;
        }

        /// <summary>
        /// A billing answer that the client takes as paid: a result of 0 (GCBillingCallbackRetHandler,
        /// GCPaymentVerifyRetHandler).
        /// </summary>
        static bool IsPaid(object msg)
        {
            return (msg is GC_BillingCallback_Ret && ((GC_BillingCallback_Ret)msg).Result == 0)
                || (msg is GC_PaymentVerify_Ret && ((GC_PaymentVerify_Ret)msg).Result == 0);
        }

        /// <summary>
        /// The script's own lines "GC_UserBaseData {fields}" and "GC_Sync_MissionList {fields}" (not
        /// "on" lines) are not sent by themselves: their fields go into the role's base data or
        /// mission data sent at login (a guild id, the missions, ...).
        /// </summary>
        public void ApplyScriptFields(object data)
        {
            if (string.IsNullOrEmpty(m_ScriptFile))
                return;
            string name = data.GetType().Name + " ";
            foreach (string raw in File.ReadAllLines(m_ScriptFile))
            {
                string line = raw.Trim();
                if (line.StartsWith(name))
                    JsonConvert.PopulateObject(line.Substring(name.Length), data);
            }
        }

        /// <summary>
        /// The shipped table file Resources/Tables/NAME.txt, or null.
        /// </summary>
        static string TableFile(string name)
        {
            string file = null;
            foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null && file == null; d = d.Parent)
                {
                    string f = Path.Combine(d.FullName, "Resources", "Tables", name + ".txt");
                    if (File.Exists(f))
                        file = f;
                }
            }
            return file;
        }

        /// <summary>
        /// The function-open bits (bit ID of each Tab_FunctionBase row) of the functions that a role
        /// of this level has: those whose UnlockParam (the level they open at) it has reached.
        /// </summary>
        public static byte[] FunctionsOpenAt(int level)
        {
            List<int> open = new List<int>();
            string file = TableFile("Tab_FunctionBase");
            string[] lines = file != null ? File.ReadAllLines(file) : new string[0];
            int unlockParam = lines.Length > 0 ? new List<string>(lines[0].Split('\t')).IndexOf("UnlockParam") : -1;
            for (int i = 1; i < lines.Length; i++)
            {
                string[] row = lines[i].Split('\t');
                int id, param = 0;
                if (!int.TryParse(row[0], out id))
                    continue;
                if (unlockParam >= 0 && unlockParam < row.Length)
                    int.TryParse(row[unlockParam], out param);
                if (param <= level)
                    open.Add(id);
            }
            byte[] bits = new byte[open.Count > 0 ? open.Max() / 8 + 1 : 0];
            foreach (int id in open)
                bits[id / 8] |= (byte)(1 << (id % 8));
            return bits;
        }

        /// <summary>
        /// The skills (SkillEx ids) of the occupation's Tab_OccupationBase row: its SkillList.
        /// </summary>
        public static List<int> OccupationSkills(int menPai)
        {
            List<int> skills = new List<int>();
            string file = TableFile("Tab_OccupationBase");
            string[] lines = file != null ? File.ReadAllLines(file) : new string[0];
            int col = lines.Length > 0 ? new List<string>(lines[0].Split('\t')).IndexOf("SkillList") : -1;
            for (int i = 1; i < lines.Length && col >= 0; i++)
            {
                string[] row = lines[i].Split('\t');
                if (row[0] != menPai.ToString() || col >= row.Length)
                    continue;
                foreach (string id in row[col].Split('|'))
                {
                    int n;
                    if (int.TryParse(id, out n) && n > 0)
                        skills.Add(n);
                }
            }
            return skills;
        }

        /// <summary>
        /// Id, Entry_x, Entry_z and PkDefault of the first row of the shipped Tab_SceneClass.
        /// </summary>
        static int[] FirstScene()
        {
            string file = TableFile("Tab_SceneClass");
            int[] scene = new int[] { 1, 0, 0, 0 };
            if (file == null)
            {
                Console.WriteLine("[server] Resources/Tables/Tab_SceneClass.txt not found; the role starts in scene 1 at 0,0");
                return scene;
            }
            string[] lines = File.ReadAllLines(file);
            List<string> head = new List<string>(lines[0].Split('\t'));
            string[] row = lines.Length > 1 ? lines[1].Split('\t') : new string[0];
            string[] cols = { "Id", "Entry_x", "Entry_z", "PkDefault" };
            for (int i = 0; i < cols.Length; i++)
            {
                int c = head.IndexOf(cols[i]);
                float v;
                if (c >= 0 && c < row.Length && float.TryParse(row[c], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
                    scene[i] = (int)v;
            }
            return scene;
        }
    }
}
