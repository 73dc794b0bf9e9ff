// Stand-in for the school server: the messaging service under /ms/messaging/api/v1 (threads, drafts, opened state, recipients).
using System.Globalization;
using System.Text.Json;
using static SchoolServer.Store;

namespace SchoolServer;

public static class Messaging
{
    const string B = "/ms/messaging/api/v1";
    static IResult J(object? o) => Results.Json(o);

    static string RoleType(string type) => type switch { "teacher" => "Teacher", "student" => "Student", "guardian" => "Guardian", "personnel" => "Personnel", _ => "Other" };
    static string Abbrev(Person p) => p.Code != "" ? p.Code : $"{p.FirstName[..1]}{p.LastName[..1]}";
    static string Extra(Store s, Person p) => p.Type == "student" ? s.Classes.FirstOrDefault(k => k.Id == p.ClassId)?.Caption ?? ""
        : p.Type == "guardian" ? string.Join(", ", s.People.Where(x => x.GuardianIds.Contains(p.Id)).Select(x => x.Name)) : "";
    static DateTimeOffset Iso(string s) => new(Dt(s));

    static object? User(Store s, string guid, DateTime? added = null)
    {
        var p = s.PersonByGuid(guid);
        return p == null ? null : new { RoleGuid = p.Guid, RoleType = RoleType(p.Type), Lastname = p.LastName, Firstname = p.FirstName, NameAbbreviation = Abbrev(p), ExtraInfo = Extra(s, p), AddedAt = added, Label = p.Name };
    }

    static object Record(Store s, Person p) => new
    {
        Label = p.Name, RoleGuid = p.Guid, RoleType = RoleType(p.Type), ExtraInfo = Extra(s, p), NameAbbreviation = Abbrev(p), AllowSendingMessage = true,
        Lastname = p.LastName, Firstname = p.FirstName, Id = p.Id, Caption = p.Name,
        SchoolNames = s.Schools.Where(x => x.Id == p.SchoolId).Select(x => x.Caption).ToList(),
        GuardianRecords = p.Type == "student" ? p.GuardianIds.Select(g => s.PersonOf("guardian", g)).Where(g => g != null).Select(g => Record(s, g!)).ToList() : []
    };

    static bool Participant(MsgThread t, string me) => t.Author == me || t.Recipients.Contains(me) || t.Messages.Any(m => m.Author == me);
    static bool Visible(MsgThread t, string me) => Participant(t, me) && !t.Deleted.Contains(me) && (t.Status != "Draft" || t.Author == me);
    static IEnumerable<ThreadMessage> Msgs(MsgThread t, string me) =>
        t.Messages.Where(m => t.SeeResponses != false || me == t.Author || m.Author == t.Author || m.Author == me).OrderBy(m => m.Id);
    static long Latest(MsgThread t, string me) => Msgs(t, me).Select(m => m.Id).DefaultIfEmpty(0).Max();
    static bool Unread(MsgThread t, string me) => Msgs(t, me).Any(m => m.Author != me && m.Id > t.LastRead.GetValueOrDefault(me));

    static List<string> Folders(MsgThread t, string me)
    {
        if (t.Trashed.Contains(me)) return ["trash"];
        if (t.Status == "Draft") return ["draft"];
        var f = new List<string>();
        if (t.Recipients.Contains(me) || Msgs(t, me).Any(m => m.Author != me)) f.Add("received");
        if (t.Author == me || t.Messages.Any(m => m.Author == me)) f.Add("sent");
        return f;
    }

    static List<string> SeenRecipients(MsgThread t, string me) =>
        t.SeeNames != false || t.Author == me ? t.Recipients : t.Recipients.Where(r => r == me).ToList();

    static object ListView(Store s, MsgThread t, string me) => new
    {
        t.Id, t.Name, Author = User(s, t.Author),
        ListRecipients = SeenRecipients(t, me).Select(r => User(s, r)).Where(u => u != null),
        Messages = Msgs(t, me).Select(m => new { m.Id }),
        LastActivity = Iso(Msgs(t, me).LastOrDefault()?.SentAt ?? t.Created),
        LastReadMessageId = t.LastRead.GetValueOrDefault(me), LatestMessageId = Latest(t, me), ThreadCreationTime = Dt(t.Created)
    };

    static object Details(Store s, MsgThread t, string me)
    {
        var seen = SeenRecipients(t, me);
        return new
        {
            t.Id, t.Name, Author = User(s, t.Author), Messages = Msgs(t, me).Select(m => new { m.Id }),
            LastActivity = Iso(Msgs(t, me).LastOrDefault()?.SentAt ?? t.Created), LastReadMessageId = t.LastRead.GetValueOrDefault(me),
            IsTrashed = t.Trashed.Contains(me), LatestMessageId = Latest(t, me), ThreadCreationTime = Dt(t.Created),
            CanReplyToAll = t.Status == "Active" && (t.Author == me || t.SeeResponses != false),
            CanCancelThread = t.Status == "Active" && t.Author == me, CanUserAddNewRecipients = t.Status != "Cancelled" && t.Author == me,
            HiddenRecipientsCount = t.Recipients.Count - seen.Count,
            SeeNames = t.Status == "Draft" ? t.SeeNames ?? true : (bool?)null,
            SeeResponses = t.Status == "Draft" ? t.SeeResponses ?? true : (bool?)null,
            Recipients = new[] { t.Author }.Concat(seen).Distinct().Select(r => User(s, r)).Where(u => u != null)
        };
    }

    static object MessageView(Store s, MsgThread t, ThreadMessage m, string me) => new
    {
        m.Id, Author = User(s, m.Author), CanReplyToThisMessage = t.Status == "Active" && m.Author != me, SentAt = Iso(m.SentAt),
        MessageOpenedCount = m.OpenedBy.Count,
        Contents = new[] { new { ContentType = "Text", ContentString = m.Text }, new { ContentType = "Markdown", ContentString = m.Text } }
    };

    static long[] Ids(JsonElement e) => e.ValueKind switch
    {
        JsonValueKind.Array => e.EnumerateArray().Select(x => x.ValueKind == JsonValueKind.String ? long.Parse(x.GetString()!) : x.GetInt64()).ToArray(),
        JsonValueKind.Object => e.EnumerateObject().SelectMany(p => Ids(p.Value)).ToArray(),
        _ => []
    };

    static JsonElement Body(Ctx c) => JsonDocument.Parse(new StreamReader(c.Http.Request.Body).ReadToEndAsync().Result is { Length: > 0 } text ? text : "{}").RootElement;
    static string Str(JsonElement e, string name) => e.EnumerateObject().FirstOrDefault(p => p.NameEquals(name) || string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).Value is { ValueKind: JsonValueKind.String } v ? v.GetString()! : "";
    static JsonElement? Prop(JsonElement e, string name) => e.EnumerateObject().Where(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).Select(p => (JsonElement?)p.Value).FirstOrDefault();
    static bool? Flag(JsonElement e, string name) => Prop(e, name) is { } v && v.ValueKind is JsonValueKind.True or JsonValueKind.False ? v.GetBoolean() : null;
    static List<string> Guids(JsonElement e, string name) => Prop(e, name) is { ValueKind: JsonValueKind.Array } v ? v.EnumerateArray().Select(x => x.GetString()!).Distinct().ToList() : [];

    // Runs a handler with the thread the route names, if the caller may see it.
    static Func<HttpContext, Task<IResult>> OnThread(Func<Ctx, MsgThread, string, IResult> handler, bool drafts = false) => Web.Api(c =>
    {
        var me = c.Me?.Guid ?? "";
        var t = c.S.Threads.FirstOrDefault(t => t.Id.ToString() == c.R("id") && Visible(t, me) && (!drafts || t.Status == "Draft"));
        return t == null ? Web.Err(404, "No such discussion thread") : handler(c, t, me);
    });

    static MsgThread NewThread(Ctx c, string me, string title, string text, List<string> to, string status, bool? seeNames, bool? seeResponses)
    {
        var t = new MsgThread { Id = c.S.NextId(), Name = title, Author = me, Recipients = to.Where(r => r != me && c.S.PersonByGuid(r) != null).ToList(), Status = status, SeeNames = seeNames, SeeResponses = seeResponses, Created = Now() };
        var m = new ThreadMessage { Id = c.S.NextId(), Author = me, SentAt = Now(), Text = text };
        t.Messages.Add(m);
        t.LastRead[me] = m.Id;
        c.S.Threads.Add(t);
        return t;
    }

    static IResult AddMessage(Ctx c, MsgThread t, string me, string text)
    {
        if (t.Status != "Active") return Web.Err(400, "The thread is closed");
        var m = new ThreadMessage { Id = c.S.NextId(), Author = me, SentAt = Now(), Text = text };
        t.Messages.Add(m);
        t.LastRead[me] = m.Id;
        t.Trashed.Clear();
        t.Deleted.Clear();
        return J(Details(c.S, t, me));
    }

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet(B + "/discussion-threads", Web.Api(c =>
        {
            var me = c.Me?.Guid ?? "";
            var folder = c.Q("folder") != "" ? c.Q("folder") : "received";
            var limit = int.TryParse(c.Q("limit"), out var l) && l > 0 ? l : 25;
            var offset = int.TryParse(c.Q("cursor"), out var o) ? o : 0;
            var search = c.Q("searchText");
            var from = long.TryParse(c.Q("fromTimeStamp"), out var ts) ? DateTimeOffset.FromUnixTimeMilliseconds(ts) : DateTimeOffset.MinValue;
            var all = c.S.Threads.Where(t => Visible(t, me) && Folders(t, me).Contains(folder))
                .Where(t => search == "" || t.Name.Contains(search, StringComparison.OrdinalIgnoreCase) || Msgs(t, me).Any(m => m.Text.Contains(search, StringComparison.OrdinalIgnoreCase)))
                .Where(t => Iso(Msgs(t, me).LastOrDefault()?.SentAt ?? t.Created) >= from)
                .OrderByDescending(t => Dt(Msgs(t, me).LastOrDefault()?.SentAt ?? t.Created)).ThenByDescending(t => t.Id).ToList();
            string Link(int at) => $"{Web.BaseUrl(c.Http)}{B}/discussion-threads?folder={folder}&limit={limit}&cursor={at}" + (search == "" ? "" : "&searchText=" + Uri.EscapeDataString(search));
            return J(new
            {
                DiscussionThreads = all.Skip(offset).Take(limit).Select(t => ListView(c.S, t, me)),
                Links = new { First = Link(0), Last = Link(Math.Max(0, (all.Count - 1) / limit * limit)), Next = offset + limit < all.Count ? Link(offset + limit) : null, Self = Link(offset) },
                FoundInFolder = folder
            });
        }));

        app.MapGet(B + "/DiscussionThread/unread", Web.Api(c =>
        {
            var me = c.Me?.Guid ?? "";
            return J(new { UnreadCount = c.S.Threads.Count(t => Visible(t, me) && Folders(t, me).Contains("received") && Unread(t, me)) });
        }));

        app.MapGet(B + "/discussion-threads/{id:long}", OnThread((c, t, me) => J(new { ThreadStatus = t.Status, DiscussionThread = Details(c.S, t, me) })));

        IResult Fetch(Ctx c, MsgThread t, string me)
        {
            var ids = Ids(Body(c));
            var list = Msgs(t, me).Where(m => ids.Length == 0 || ids.Contains(m.Id)).ToList();
            foreach (var m in list.Where(m => m.Author != me && !m.OpenedBy.Contains(me))) m.OpenedBy.Add(me);
            return J(new { Messages = list.Select(m => MessageView(c.S, t, m, me)) });
        }
        app.MapPost(B + "/DiscussionThread/{id:long}/messages", OnThread(Fetch));
        app.MapPost(B + "/DiscussionThread/draft/{id:long}/messages", OnThread(Fetch, drafts: true));

        app.MapPost(B + "/DiscussionThread/{id:long}/markread", OnThread((c, t, me) =>
        {
            var id = Str(Body(c), "messageId");
            t.LastRead[me] = id != "" ? long.Parse(id) : Msgs(t, me).Where(m => m.Id < Latest(t, me)).Select(m => m.Id).DefaultIfEmpty(0).Max();
            return J(new { });
        }));

        app.MapPost(B + "/DiscussionThread/{id:long}", OnThread((c, t, me) =>
        {
            var text = Str(Body(c), "reply");
            return text == "" ? Web.Err(400, "Empty reply") : AddMessage(c, t, me, text);
        }));

        app.MapPost(B + "/DiscussionThread/replytosender", Web.Api(c =>
        {
            var me = c.Me?.Guid ?? "";
            var body = Body(c);
            var t = c.S.Threads.FirstOrDefault(t => t.Id.ToString() == (Prop(body, "OriginalThreadId")?.ToString() ?? "") && Visible(t, me));
            var m = t?.Messages.FirstOrDefault(m => m.Id.ToString() == (Prop(body, "MessageIdToReplyTo")?.ToString() ?? ""));
            if (t == null || m == null) return Web.Err(404, "No such message");
            var text = Str(body, "ReplyMessage");
            if (text == "") return Web.Err(400, "Empty reply");
            return J(Details(c.S, NewThread(c, me, "Re: " + t.Name, text, [m.Author], "Active", null, null), me));
        }));

        app.MapPatch(B + "/DiscussionThread/{id:long}", OnThread((c, t, me) =>
        {
            if (t.Author != me) return Web.Err(403, "Only the author may change the thread");
            var body = Body(c);
            if (Prop(body, "RecipientGUIDs") != null) t.Recipients = Guids(body, "RecipientGUIDs").Where(r => r != me && c.S.PersonByGuid(r) != null).ToList();
            if (Str(body, "ThreadStatus") is { Length: > 0 } status) t.Status = status;
            return J(Details(c.S, t, me));
        }));

        app.MapPost(B + "/DiscussionThread", Web.Api(c =>
        {
            var me = c.Me?.Guid ?? "";
            var body = Body(c);
            var to = Guids(body, "RecipientGUIDs");
            if (Str(body, "Message") == "" || to.Count == 0) return Web.Err(400, "A message and recipients are required");
            return J(Details(c.S, NewThread(c, me, Str(body, "Title"), Str(body, "Message"), to, "Active", Flag(body, "SeeNames"), Flag(body, "SeeResponses")), me));
        }));

        app.MapPost(B + "/DiscussionThread/{id:long}/trash", OnThread((c, t, me) =>
        {
            if (!t.Trashed.Contains(me)) t.Trashed.Add(me);
            return J(new { });
        }));
        app.MapPost(B + "/DiscussionThread/{id:long}/untrash", OnThread((c, t, me) =>
        {
            t.Trashed.Remove(me);
            return J(new { ReturnedToFolders = Folders(t, me), discussionThread = Details(c.S, t, me) });
        }));
        app.MapDelete(B + "/DiscussionThread/{id:long}", OnThread((c, t, me) =>
        {
            if (!t.Trashed.Contains(me)) return Web.Err(400, "Only a trashed thread can be deleted");
            t.Deleted.Add(me);
            return J(new { });
        }));

        app.MapGet(B + "/UserInfo", Web.Api(c =>
        {
            var p = c.Me;
            return p == null ? Web.Err(404, "No messaging user") : J(new { Id = p.Guid, RoleType = RoleType(p.Type), Label = p.Name, MayWriteTimedMessage = false, MaySendCalendarSlotsMessage = false });
        }));

        app.MapGet(B + "/DiscussionThread/{id:long}/{mid:long}/messageopened", OnThread((c, t, me) =>
        {
            var m = t.Messages.FirstOrDefault(m => m.Id.ToString() == c.R("mid"));
            if (m == null) return Web.Err(404, "No such message");
            var size = int.TryParse(c.Q("PageSize"), out var ps) && ps > 0 ? ps : int.MaxValue;
            var page = int.TryParse(c.Q("PageNumber"), out var pn) && pn > 0 ? pn : 1;
            var people = new[] { t.Author }.Concat(t.Recipients).Where(r => r != m.Author).Distinct().Select(c.S.PersonByGuid).Where(p => p != null).ToList();
            object Row(Person p) => new { Firstname = p.FirstName, Lastname = p.LastName, NameAbbreviation = Abbrev(p), ClassCaption = Extra(c.S, p), ExtraInfo = Extra(c.S, p), RoleType = RoleType(p.Type) };
            var total = people.Count;
            var paged = people.Skip(size == int.MaxValue ? 0 : (page - 1) * size).Take(size).ToList();
            return J(new
            {
                RecipientsWhoHaveOpened = paged.Where(p => m.OpenedBy.Contains(p!.Guid)).Select(p => Row(p!)),
                RecipientsWhoHaveNotOpened = paged.Where(p => !m.OpenedBy.Contains(p!.Guid)).Select(p => Row(p!)),
                PaginationData = new { TotalCount = total, PageSize = size == int.MaxValue ? total : size, CurrentPage = page, TotalPages = size == int.MaxValue ? 1 : (total + size - 1) / size }
            });
        }));

        app.MapGet(B + "/Recipient/search", Web.Api(c =>
        {
            var q = c.Q("searchValue");
            return J(new { AllRecords = c.S.People.Where(p => p.Guid != "" && p.Guid != c.Me?.Guid && q != "" && p.Name.Contains(q, StringComparison.OrdinalIgnoreCase)).Select(p => Record(c.S, p)) });
        }));

        app.MapGet(B + "/DiscussionThread/draft/count", Web.Api(c => J(new { Count = c.S.Threads.Count(t => t.Status == "Draft" && t.Author == c.Me?.Guid) })));
        app.MapPost(B + "/DiscussionThread/draft", Web.Api(c =>
        {
            var body = Body(c);
            var t = NewThread(c, c.Me?.Guid ?? "", Str(body, "Title"), Str(body, "Message"), Guids(body, "RecipientGuids"), "Draft", Flag(body, "SeeNames") ?? true, Flag(body, "SeeResponses") ?? true);
            return J(new { t.Id });
        }));
        app.MapPut(B + "/DiscussionThread/draft/{id:long}", OnThread((c, t, me) =>
        {
            var body = Body(c);
            t.Name = Str(body, "Title");
            t.Recipients = Guids(body, "RecipientGuids").Where(r => r != me && c.S.PersonByGuid(r) != null).ToList();
            t.Messages[0].Text = Str(body, "Message");
            t.SeeNames = Flag(body, "SeeNames") ?? t.SeeNames;
            t.SeeResponses = Flag(body, "SeeResponses") ?? t.SeeResponses;
            return J(new { t.Id });
        }, drafts: true));
        app.MapPatch(B + "/DiscussionThread/draft/{id:long}", OnThread((c, t, me) =>
        {
            if (Str(Body(c), "ThreadStatus") != "Active") return Web.Err(400, "Unsupported status");
            if (t.Recipients.Count == 0 || t.Messages[0].Text == "") return Web.Err(400, "A message and recipients are required");
            t.Status = "Active";
            t.Created = t.Messages[0].SentAt = Now();
            return J(Details(c.S, t, me));
        }, drafts: true));
        app.MapDelete(B + "/DiscussionThread/draft/{id:long}", OnThread((c, t, me) =>
        {
            c.S.Threads.Remove(t);
            return J(new { });
        }, drafts: true));

        MapRecipientTree(app);
    }

    static void MapRecipientTree(WebApplication app)
    {
        object Students(Store s, IEnumerable<int> ids) => new { StudentRecords = s.People.Where(p => p.Type == "student" && ids.Contains(p.Id)).Select(p => Record(s, p)) };
        IEnumerable<object> Staff(Ctx c, string type, int school) => c.S.People.Where(p => p.Type == type && p.SchoolId == school && p.Guid != c.Me?.Guid).Select(p => Record(c.S, p));

        app.MapGet(B + "/Recipient", Web.Api(c =>
        {
            var student = c.Role.Type == "student" ? c.S.PersonOf("student", c.Role.PrimusId) : null;
            return J(new
            {
                MyStudent = student == null ? null : Record(c.S, student),
                IndexRecords = c.S.Schools.Where(x => c.Role.Schools.Contains(x.Id)).Select(x => new
                {
                    x.Id, x.Caption,
                    ClassRecords = c.Role.Type is "teacher" or "personnel" ? c.S.Classes.Where(k => k.SchoolId == x.Id).Select(k => (object)new { k.Id, k.Caption }).ToList() : []
                }),
                OtherGuardians = (student?.GuardianIds ?? []).Where(g => g != c.Role.GuardianId).Select(g => c.S.PersonOf("guardian", g)).Where(g => g != null).Select(g => Record(c.S, g!))
            });
        }));
        app.MapGet(B + "/Recipient/class/{id}", Web.Api(c => J(Students(c.S, c.S.People.Where(p => p.Type == "student" && p.ClassId == c.Int("id")).Select(p => p.Id)))));
        app.MapGet(B + "/Recipient/ownteachers", Web.Api(c =>
        {
            var teachers = c.S.GroupsOf(c.Role).Where(g => Dt(g.EndDate) >= DateTime.Today).SelectMany(g => g.TeacherIds).Distinct();
            return J(new { TeacherRecords = c.S.People.Where(p => p.Type == "teacher" && teachers.Contains(p.Id)).Select(p => Record(c.S, p)) });
        }));
        app.MapGet(B + "/Recipient/groups/{when:regex(^(current|past|future)$)}", Web.Api(c => J(new
        {
            PeriodGroups = SchoolRoutes.GroupsByTime(c, c.R("when")).Select(g => new
            {
                Id = g.Id.ToString(), FullCaption = g.Caption, GradebookName = g.Name, Tooltip = g.CourseName, StudentCount = g.StudentIds.Count.ToString(),
                Begins = Day(g.StartDate), Ends = Day(g.EndDate), AllowSendMessage = "true", AllowSendMessageGuardian = "true", NotCommitted = "false"
            })
        })));
        app.MapGet(B + "/Recipient/group/{id}", Web.Api(c => J(Students(c.S, c.S.Groups.FirstOrDefault(g => g.Id == c.Int("id"))?.StudentIds ?? []))));
        app.MapGet(B + "/Recipient/teachers/{school}", Web.Api(c => J(new { TeacherRecords = Staff(c, "teacher", c.Int("school")) })));
        app.MapGet(B + "/Recipient/personnel/{school}", Web.Api(c => J(new { PersonnelRecords = Staff(c, "personnel", c.Int("school")) })));
        app.MapGet(B + "/Recipient/workplaceinstructor/{school}", Web.Api(c => J(new { WorkplaceInstructorRecords = Staff(c, "workplaceinstructor", c.Int("school")) })));
        app.MapGet(B + "/Recipient/trainingcoordinator/{school}", Web.Api(c => J(new { TrainingCoordinatorRecords = Staff(c, "trainingcoordinator", c.Int("school")) })));
        // Saved searches: one per class of the school, listing its pupils.
        app.MapGet(B + "/Recipient/primussearches/{school}", Web.Api(c =>
        {
            var classes = c.S.Classes.Where(k => k.SchoolId == c.Int("school")).Select(k => new { Id = k.Id.ToString(), k.Caption }).ToList();
            return J(new { StudentRecords = classes, TeacherRecords = Array.Empty<object>(), PersonnelRecords = Array.Empty<object>(), TrainingCoordinatorRecords = Array.Empty<object>(), WorkplaceInstructorRecords = Array.Empty<object>() });
        }));
        app.MapGet(B + "/Recipient/primussearches/{kind}/{school}/{search}", Web.Api(c =>
        {
            var ids = c.S.People.Where(p => p.Type == "student" && p.ClassId == c.Int("search") && p.SchoolId == c.Int("school")).Select(p => p.Id).ToList();
            return c.R("kind") switch
            {
                "students" => J(Students(c.S, ids)),
                "teachers" => J(new { TeacherRecords = Array.Empty<object>() }),
                "personnel" => J(new { PersonnelRecords = Array.Empty<object>() }),
                "workplaceinstructors" => J(new { WorkplaceInstructorRecords = Array.Empty<object>() }),
                _ => J(new { TrainingCoordinatorRecords = Array.Empty<object>() })
            };
        }));
    }
}
