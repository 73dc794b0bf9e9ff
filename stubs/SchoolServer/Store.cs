// Stand-in for the school server: the in-memory store, seeded from seed.json. Every answer is built from it and every write changes it.
using System.Globalization;
using System.Text.Json;

namespace SchoolServer;

public class Account
{
    public int Id { get; set; }
    public string Username { get; set; } = "";
    public string Password { get; set; } = "";
    public string Email { get; set; } = "";
    public string? MfaCode { get; set; }
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string LastLogin { get; set; } = "";
    public List<Role> Roles { get; set; } = [];
}

public class Role
{
    public string Type { get; set; } = "";
    public int PrimusId { get; set; }
    public int GuardianId { get; set; }
    public string Slug { get; set; } = "";
    public string[] CommonFeatures { get; set; } = [];
    public int[] Schools { get; set; } = [];
}

public class School
{
    public int Id { get; set; }
    public string Caption { get; set; } = "";
    public string[] Features { get; set; } = [];
}

public class Person
{
    public int Id { get; set; }
    public string Type { get; set; } = "";
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Code { get; set; } = "";
    public string Guid { get; set; } = "";
    public int SchoolId { get; set; }
    public int ClassId { get; set; }
    public int[] GuardianIds { get; set; } = [];
    public string Key => $"{Type}:{Id}";
    public string Name => $"{LastName} {FirstName}";
}

public class SchoolClass
{
    public int Id { get; set; }
    public int SchoolId { get; set; }
    public string Caption { get; set; } = "";
    public int SupervisorId { get; set; }
}

public class Group
{
    public int Id { get; set; }
    public int CourseId { get; set; }
    public string CourseName { get; set; } = "";
    public string CourseCode { get; set; } = "";
    public string Name { get; set; } = "";
    public string Caption { get; set; } = "";
    public string StartDate { get; set; } = "";
    public string EndDate { get; set; } = "";
    public string Color { get; set; } = "";
    public List<int> TeacherIds { get; set; } = [];
    public List<int> StudentIds { get; set; } = [];
    public List<Homework> Homework { get; set; } = [];
    public List<DiaryEntry> Diary { get; set; } = [];
}

public class Homework
{
    public string Date { get; set; } = "";
    public string Text { get; set; } = "";
}

public class DiaryEntry
{
    public string Date { get; set; } = "";
    public string Lesson { get; set; } = "";
    public string Note { get; set; } = "";
    public int TeacherId { get; set; }
}

public class Lesson
{
    public int Id { get; set; }
    public int GroupId { get; set; }
    public int Day { get; set; }
    public string Start { get; set; } = "";
    public string End { get; set; } = "";
    public string[] Rooms { get; set; } = [];
}

public class Exam
{
    public int Id { get; set; }
    public int GroupId { get; set; }
    public string Name { get; set; } = "";
    public string Info { get; set; } = "";
    public string Date { get; set; } = "";
    public string TimeStart { get; set; } = "";
    public string TimeEnd { get; set; } = "";
    public Dictionary<string, string> Grades { get; set; } = [];
    public List<int> SeenBy { get; set; } = [];
}

public class AttendanceType
{
    public int Id { get; set; }
    public string Code { get; set; } = "";
    public string Short { get; set; } = "";
    public string Caption { get; set; } = "";
    public string Foreground { get; set; } = "";
    public string Background { get; set; } = "";
    public bool RequiresClearance { get; set; }
    public bool Presence { get; set; }
}

public class Observation
{
    public int Id { get; set; }
    public int StudentId { get; set; }
    public int LessonId { get; set; }
    public string Date { get; set; } = "";
    public int Duration { get; set; }
    public int TeacherId { get; set; }
    public int TypeId { get; set; }
    public int OtherTypeId { get; set; }
    public string Info { get; set; } = "";
    public bool InfoVisible { get; set; } = true;
    public string ClearanceType { get; set; } = "";
    public string ClearanceInfo { get; set; } = "";
    public string ClearanceDate { get; set; } = "";
}

public class Caption
{
    public int Id { get; set; }
    public string Text { get; set; } = "";
}

public class AbsenceReport
{
    public int StudentId { get; set; }
    public string Date { get; set; } = "";
    public string Text { get; set; } = "";
    public int Type { get; set; }
}

public class NewsItem
{
    public int Id { get; set; }
    public string Topic { get; set; } = "";
    public string Description { get; set; } = "";
    public string StartDate { get; set; } = "";
    public string EndDate { get; set; } = "";
    public string Creator { get; set; } = "";
    public string ContentHtml { get; set; } = "";
}

public class MessageV1
{
    public int Id { get; set; }
    public string Subject { get; set; } = "";
    public string Body { get; set; } = "";
    public string From { get; set; } = "";
    public List<string> To { get; set; } = [];
    public string TimeStamp { get; set; } = "";
    public bool AllowCollatedReply { get; set; }
    public bool ShowRecipients { get; set; }
    public List<Reply> Replies { get; set; } = [];
    public Dictionary<string, string> Folders { get; set; } = [];
    public List<string> Read { get; set; } = [];
    public List<Slot>? Slots { get; set; }
    public bool MustApply { get; set; }
    public List<string> Dismissed { get; set; } = [];
}

public class Reply
{
    public int Id { get; set; }
    public string From { get; set; } = "";
    public string Body { get; set; } = "";
    public string TimeStamp { get; set; } = "";
}

public class Slot
{
    public int Id { get; set; }
    public string Start { get; set; } = "";
    public string End { get; set; } = "";
    public string Info { get; set; } = "";
    public int MaxPeople { get; set; }
    public Dictionary<string, int> Booked { get; set; } = [];
}

public class MsgThread
{
    public long Id { get; set; }
    public string Name { get; set; } = "";
    public string Author { get; set; } = "";
    public List<string> Recipients { get; set; } = [];
    public string Status { get; set; } = "Active";
    public bool? SeeNames { get; set; }
    public bool? SeeResponses { get; set; }
    public string Created { get; set; } = "";
    public List<ThreadMessage> Messages { get; set; } = [];
    public List<string> Trashed { get; set; } = [];
    public List<string> Deleted { get; set; } = [];
    public Dictionary<string, long> LastRead { get; set; } = [];
}

public class ThreadMessage
{
    public long Id { get; set; }
    public string Author { get; set; } = "";
    public string SentAt { get; set; } = "";
    public string Text { get; set; } = "";
    public List<string> OpenedBy { get; set; } = [];
}

public class Reservation
{
    public int Id { get; set; }
    public int StudentId { get; set; }
    public string Type { get; set; } = "reserved";
    public string Start { get; set; } = "";
    public string End { get; set; } = "";
    public bool Editable { get; set; } = true;
}

public class DaycareAbsence
{
    public int Id { get; set; }
    public int StudentId { get; set; }
    public int ReasonId { get; set; }
    public int GroupId { get; set; }
    public string Date { get; set; } = "";
    public int ModifierId { get; set; }
}

public class Presence
{
    public int Id { get; set; }
    public int StudentId { get; set; }
    public int GroupId { get; set; }
    public string StartTime { get; set; } = "";
    public string EndTime { get; set; } = "";
}

public class DaycareSettings
{
    public int Agreement { get; set; }
    public string ReservationsEditableFrom { get; set; } = "";
}

public class ServerEntry
{
    public string url { get; set; } = "";
    public string name { get; set; } = "";
    public string formerUrl { get; set; } = "";
}

public class OidcClient
{
    public string Name { get; set; } = "";
    public string ClientId { get; set; } = "";
}

public class Session
{
    public string Sid { get; set; } = "";
    public int AccountId { get; set; }
    public string Token { get; set; } = "";
    public bool MfaPending { get; set; }
}

public class TrustedDevice
{
    public string Id { get; set; } = "";
    public int AccountId { get; set; }
    public string Name { get; set; } = "";
    public string TimeStamp { get; set; } = "";
}

public class PushRegistration
{
    public int AccountId { get; set; }
    public string Channel { get; set; } = "";
    public string DeviceType { get; set; } = "";
}

public class Store
{
    public int WilmaId { get; set; }
    public int ApiVersion { get; set; }
    public string OidcDefaultAccount { get; set; } = "";
    public string OidcSecret { get; set; } = "";
    public List<OidcClient> OidcProviders { get; set; } = [];
    public List<ServerEntry> ServerList { get; set; } = [];
    public List<Account> Accounts { get; set; } = [];
    public List<School> Schools { get; set; } = [];
    public List<Person> People { get; set; } = [];
    public List<SchoolClass> Classes { get; set; } = [];
    public List<Group> Groups { get; set; } = [];
    public List<Lesson> Lessons { get; set; } = [];
    public List<Exam> Exams { get; set; } = [];
    public List<AttendanceType> AttendanceTypes { get; set; } = [];
    public List<Caption> OtherTypes { get; set; } = [];
    public List<Caption> Excuses { get; set; } = [];
    public List<Observation> Observations { get; set; } = [];
    public List<AbsenceReport> AbsenceReports { get; set; } = [];
    public List<NewsItem> News { get; set; } = [];
    public List<MessageV1> Messages { get; set; } = [];
    public List<MsgThread> Threads { get; set; } = [];
    public List<Reservation> Reservations { get; set; } = [];
    public DaycareSettings Daycare { get; set; } = new();
    public List<Caption> AbsenceTypes { get; set; } = [];
    public List<DaycareAbsence> DaycareAbsences { get; set; } = [];
    public List<Presence> Presences { get; set; } = [];

    public List<Session> Sessions { get; } = [];
    public HashSet<string> IssuedSessionIds { get; } = [];
    public List<TrustedDevice> TrustedDevices { get; } = [];
    public List<PushRegistration> PushRegistrations { get; } = [];
    public List<(string Username, string Email, DateTime At)> ResetRequests { get; } = [];
    public Dictionary<string, (int AccountId, string ClientId, string? Challenge)> OidcCodes { get; } = [];
    public Dictionary<string, (int AccountId, DateTime Expires)> OidcTokens { get; } = [];
    public Dictionary<string, int> OidcRefreshTokens { get; } = [];
    public Dictionary<string, (int N, int StudentId, int LessonId, string Date)> EventSlots { get; } = [];

    int _next = 100000;
    public int NextId() => Interlocked.Increment(ref _next);

    public static Store Load(string path) =>
        JsonSerializer.Deserialize<Store>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true })!;

    // Seed dates may be written relative to the current day ("today", "today+3", "today-2 10:15").
    public static DateTime Dt(string s)
    {
        if (!s.StartsWith("today")) return DateTime.ParseExact(s, new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture);
        var parts = s.Split(' ');
        var days = parts[0].Length > 5 ? int.Parse(parts[0][5..]) : 0;
        var day = DateTime.Today.AddDays(days);
        return parts.Length > 1 ? day + TimeSpan.Parse(parts[1]) : day;
    }

    public static string V1(string s) => Dt(s).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
    public static string Day(string s) => Dt(s).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    public static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

    public Account? AccountOf(Session s) => Accounts.FirstOrDefault(a => a.Id == s.AccountId);
    public Person? PersonOf(string type, int id) => People.FirstOrDefault(p => p.Type == type && p.Id == id);
    public Person? PersonByKey(string key) => People.FirstOrDefault(p => p.Key == key);
    public Person? PersonByGuid(string guid) => People.FirstOrDefault(p => p.Guid == guid);

    // The person who acts in a role: a guardian's role for a pupil acts as the guardian.
    public Person? Actor(Role r) => r.GuardianId != 0 ? PersonOf("guardian", r.GuardianId) : PersonOf(r.Type, r.PrimusId);

    // A guardian's role sees the data of the guardian's children.
    public bool IsChildOf(int studentId, Role r) => r.Type == "guardian" && PersonOf("student", studentId)?.GuardianIds.Contains(r.PrimusId) == true;

    public IEnumerable<Group> GroupsOf(Role r) => r.Type switch
    {
        "student" => Groups.Where(g => g.StudentIds.Contains(r.PrimusId)),
        "teacher" => Groups.Where(g => g.TeacherIds.Contains(r.PrimusId)),
        "guardian" => Groups.Where(g => g.StudentIds.Any(id => IsChildOf(id, r))),
        _ => []
    };
}
