// A stand-in for the LMS backend: everything the server knows, seeded from data/*.json, changed by calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// The server's memory. Handlers take <see cref="Sync"/> while they read or change it. Test hooks:
    /// <see cref="LastOtp"/>, <see cref="Tokens"/>.ExpireAll, <see cref="CreateLaunchNonce"/>, <see cref="LogLines"/>.
    /// </summary>
    public class ServerState
    {
        private readonly Random _random = new Random();
        private int _nextId = 90000;
        private byte[] _coursePackage;

        public ServerState(string dataDirectory)
        {
            DataDirectory = dataDirectory;
            var accounts = Load("accounts.json");
            var catalogue = Load("catalogue.json");
            var learning = Load("learning.json");
            var exams = Load("exams.json");
            Tenants = accounts["tenants"].AsArray();
            Users = accounts["users"].AsArray();
            Institutions = accounts["institutions"].AsArray();
            Products = catalogue["products"].AsArray();
            Categories = catalogue["categories"].AsArray();
            Banners = catalogue["banners"].AsArray();
            Showcases = catalogue["showcases"].AsArray();
            HomepageSections = catalogue["homepageSections"].AsArray();
            AppVersions = catalogue["appVersions"].AsArray();
            Assignments = learning["assignments"].AsArray();
            Enrollments = learning["enrollments"].AsArray();
            TrainingPlans = learning["trainingPlans"].AsArray();
            TrainingPlanProducts = learning["trainingPlanProducts"].AsArray();
            ProductCollections = learning["productCollections"].AsArray();
            Surveys = learning["surveys"].AsArray();
            ExamItems = exams["items"].AsArray();
            foreach (var user in Users)
            {
                var favourites = user["favourites"] as JsonArray;
                Favourites[Wire.S(user, "id")] = new HashSet<int>(favourites == null ? new int[0] : favourites.Select(f => (int)f));
            }
        }

        public readonly object Sync = new object();

        public string DataDirectory { get; }

        public string BaseUrl { get; internal set; }

        public Tokens Tokens { get; } = new Tokens();

        /// <summary>While set, the server drops every connection, as a device without a network reaches nothing.</summary>
        public bool Unreachable { get; set; }

        /// <summary>While set (by a test), a course package is sent in part and held there until it is cleared or the
        /// client leaves: a download that stays running.</summary>
        public bool HoldPackages { get; set; }

        public JsonArray Tenants { get; }
        public JsonArray Users { get; }
        public JsonArray Institutions { get; }
        public JsonArray Products { get; }
        public JsonArray Categories { get; }
        public JsonArray Banners { get; }
        public JsonArray Showcases { get; }
        public JsonArray HomepageSections { get; }
        public JsonArray AppVersions { get; }
        public JsonArray Assignments { get; }
        public JsonArray Enrollments { get; }
        public JsonArray TrainingPlans { get; }
        public JsonArray TrainingPlanProducts { get; }
        public JsonArray ProductCollections { get; }
        public JsonArray Surveys { get; }
        public JsonArray ExamItems { get; }

        /// <summary>The one-time code last issued per user id.</summary>
        public Dictionary<string, string> Otps { get; } = new Dictionary<string, string>();
        /// <summary>Refresh token → user id.</summary>
        public Dictionary<string, string> RefreshTokens { get; } = new Dictionary<string, string>();
        /// <summary>Launch nonce → user id.</summary>
        public Dictionary<string, string> LaunchNonces { get; } = new Dictionary<string, string>();
        /// <summary>User id → favourite product ids.</summary>
        public Dictionary<string, HashSet<int>> Favourites { get; } = new Dictionary<string, HashSet<int>>();
        /// <summary>"userId:enrollmentId" → enrolment status (0 open, also once left; 1 enrolled, 2 waitlisted, 3 rejected).</summary>
        public Dictionary<string, int> EnrolmentStatus { get; } = new Dictionary<string, int>();
        public Dictionary<int, JsonObject> TestInstances { get; } = new Dictionary<int, JsonObject>();
        public Dictionary<string, JsonObject> DeviceInstances { get; } = new Dictionary<string, JsonObject>();
        /// <summary>User id → ids of the users linked with it.</summary>
        public Dictionary<string, HashSet<string>> Links { get; } = new Dictionary<string, HashSet<string>>();
        /// <summary>Assignment id → the CMI data of its last progress commit.</summary>
        public Dictionary<int, JsonObject> ScoData { get; } = new Dictionary<int, JsonObject>();
        public List<JsonObject> SurveyAnswers { get; } = new List<JsonObject>();
        public List<JsonObject> Commits { get; } = new List<JsonObject>();
        public List<string> LogLines { get; } = new List<string>();

        public int NextId()
        {
            return ++_nextId;
        }

        public void Log(string line)
        {
            lock (LogLines)
            {
                LogLines.Add(line);
            }
            Console.WriteLine("[lms] " + line);
        }

        /// <summary>The code issued to a user, or null: how a test reads the OTP that an SMS would carry.</summary>
        public string LastOtp(string userId)
        {
            lock (Sync)
            {
                string code;
                return Otps.TryGetValue(userId, out code) ? code : null;
            }
        }

        /// <summary>A code is issued for a user (user id, code): the SMS the server sends to the user's phone.</summary>
        public event Action<string, string> OtpIssued;

        public string IssueOtp(string userId)
        {
            string code = _random.Next(100000, 1000000).ToString();
            Otps[userId] = code;
            Log("OTP for user " + userId + ": " + code);
            OtpIssued?.Invoke(userId, code);
            return code;
        }

        /// <summary>A nonce that account/v1/launchToken/{nonce} exchanges once for the user's login.</summary>
        public string CreateLaunchNonce(string userId)
        {
            lock (Sync)
            {
                string nonce = Guid.NewGuid().ToString("N");
                LaunchNonces[nonce] = userId;
                return nonce;
            }
        }

        public JsonObject User(string id)
        {
            return Users.FirstOrDefault(u => Wire.S(u, "id") == id) as JsonObject;
        }

        public JsonObject Tenant(string id)
        {
            return Tenants.FirstOrDefault(t => Wire.S(t, "tenantId") == id) as JsonObject;
        }

        public JsonObject Product(int id)
        {
            return Products.FirstOrDefault(p => Wire.I(p, "id") == id) as JsonObject;
        }

        /// <summary>
        /// Users whose user name, e-mail or phone is <paramref name="login"/>; a phone matches on its
        /// last ten digits, as the app sends "91" and ten digits.
        /// </summary>
        public List<JsonObject> UsersByLogin(string login)
        {
            login = (login ?? "").Trim();
            string digits = new string(login.Where(char.IsDigit).ToArray());
            string userId = UserIdOf(login);
            return Users.OfType<JsonObject>().Where(u =>
                string.Equals(Wire.S(u, "userName"), login, StringComparison.OrdinalIgnoreCase)
                || (userId != login && Wire.S(u, "id") == userId)
                || string.Equals(Wire.S(u, "email"), login, StringComparison.OrdinalIgnoreCase)
                || (digits.Length >= 10 && digits.Length == login.TrimStart('+').Length && (Wire.S(u, "phone") ?? "").EndsWith(digits.Substring(digits.Length - 10)))).ToList();
        }

        /// <summary>A user id as the account calls hand it out: Base64 of "userid:" and the id, which the app decodes.</summary>
        public static string EncodedUserId(string id)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("userid:" + id));
        }

        /// <summary>The id in an encoded user id (a query may turn its '+' into a space), else the text itself.</summary>
        public static string UserIdOf(string text)
        {
            try
            {
                string plain = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((text ?? "").Replace(' ', '+')));
                int at = plain.IndexOf("id:", StringComparison.Ordinal);
                return at < 0 ? text : plain.Substring(at + 3);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>The caller of a request: a live token in X-Jwt-Token, or null (then the answer is 401).</summary>
        public Caller Caller(HttpContext context)
        {
            var claims = Tokens.Read(context.Request.Headers["X-Jwt-Token"].ToString());
            if (claims == null)
            {
                return null;
            }
            string userId = Wire.S(claims, "userId");
            return new Caller(claims, userId == null ? null : User(userId));
        }

        /// <summary>The login answer: token, refresh token and userData, as LoginViewModel reads it.</summary>
        public JsonObject LoginResponse(JsonObject user)
        {
            string id = Wire.S(user, "id");
            var claims = new JsonObject
            {
                ["sub"] = id,
                ["userId"] = id,
                ["name"] = Wire.S(user, "firstName") + " " + Wire.S(user, "lastName"),
                ["email"] = Wire.S(user, "email"),
                ["firstName"] = Wire.S(user, "firstName"),
                ["lastName"] = Wire.S(user, "lastName"),
                ["iss"] = Wire.S(user, "tenantId"),
                ["institutionId"] = Wire.S(user, "institutionId"),
                ["temporaryLogin"] = Wire.B(user, "temporaryLogin"),
                ["admin"] = Wire.B(user, "admin")
            };
            string refresh = Guid.NewGuid().ToString("N");
            RefreshTokens[refresh] = id;
            return new JsonObject
            {
                ["token"] = Tokens.Issue(claims),
                ["refreshToken"] = refresh,
                ["userData"] = UserData(user)
            };
        }

        public JsonObject UserData(JsonObject user)
        {
            return new JsonObject
            {
                ["id"] = EncodedUserId(Wire.S(user, "id")),
                ["firstName"] = Wire.S(user, "firstName"),
                ["lastName"] = Wire.S(user, "lastName"),
                ["email"] = Wire.S(user, "email"),
                ["department"] = Wire.S(user, "department"),
                ["employeeCode"] = Wire.S(user, "employeeCode"),
                ["designation"] = Wire.S(user, "designation"),
                ["userTypeName"] = Wire.S(user, "userTypeName"),
                ["phoneVerified"] = Wire.B(user, "phoneVerified")
            };
        }

        /// <summary>A token for a tenant with no user (account/v1/token, domainToken, guestToken).</summary>
        public string TenantToken(string tenantId, string guestId = null)
        {
            var claims = new JsonObject { ["iss"] = tenantId, ["temporaryLogin"] = guestId != null };
            if (guestId != null)
            {
                claims["guestID"] = guestId;
                claims["name"] = "Guest";
                claims["firstName"] = "Guest";
            }
            return Tokens.Issue(claims);
        }

        public IEnumerable<JsonObject> UserAssignments(Caller caller)
        {
            return Assignments.OfType<JsonObject>().Where(a => caller.UserId != null && Wire.S(a, "userId") == caller.UserId);
        }

        public IEnumerable<JsonObject> TenantProducts(Caller caller)
        {
            return Products.OfType<JsonObject>().Where(p => Wire.S(p, "tenantId") == caller.TenantId);
        }

        public static bool IsDone(JsonNode assignment)
        {
            string status = (Wire.S(assignment, "productStatus") ?? "").ToUpperInvariant();
            return status == "COMPLETED" || status == "PASSED";
        }

        /// <summary>The ICF package zipped from data/course, built once and served for every ICF product.</summary>
        public byte[] CoursePackage()
        {
            if (_coursePackage == null)
            {
                string root = Path.Combine(DataDirectory, "course");
                using (var memory = new MemoryStream())
                {
                    using (var zip = new System.IO.Compression.ZipArchive(memory, System.IO.Compression.ZipArchiveMode.Create, true))
                    {
                        foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                        {
                            var entry = zip.CreateEntry(Path.GetRelativePath(root, file).Replace('\\', '/'));
                            using (var target = entry.Open())
                            using (var source = File.OpenRead(file))
                            {
                                source.CopyTo(target);
                            }
                        }
                    }
                    _coursePackage = memory.ToArray();
                }
            }
            return _coursePackage;
        }

        private JsonObject Load(string name)
        {
            return JsonNode.Parse(File.ReadAllText(Path.Combine(DataDirectory, name))).AsObject();
        }
    }
}
