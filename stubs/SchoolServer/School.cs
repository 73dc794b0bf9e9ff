// Stand-in for the school server: schedule, messages V1 with appointments and recipients, exams, groups, lesson notes, news, profiles and daycare.
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;
using static SchoolServer.Store;

namespace SchoolServer;

public static class SchoolRoutes
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static IResult J(object o) => Results.Json(o);
    static IResult V2(object? payload, int status = 200) => Results.Json(new { StatusCode = status, payload }, statusCode: status);
    public static int Level(string type) => type switch { "teacher" => 1, "student" => 2, "personnel" => 3, "guardian" => 4, _ => 1000 };
    static int Minutes(string hhmm) => (int)TimeSpan.Parse(hhmm, Inv).TotalMinutes;
    static bool Active(Group g, DateTime from, DateTime to) => Dt(g.StartDate) <= to && Dt(g.EndDate) >= from;
    static string Dmy(string s) => DateTime.ParseExact(s, "dd.MM.yyyy", Inv).ToString("yyyy-MM-dd", Inv);

    public static void Map(WebApplication app, Store store)
    {
        MapSchedule(app);
        MapMessages(app);
        MapRecipients(app);
        MapExamsAndGroups(app);
        MapAttendance(app);
        MapNewsAndProfiles(app);
        MapDaycare(app);
    }

    static void MapSchedule(WebApplication app)
    {
        app.MapGet("/schedule/index_json", Web.Api(c =>
        {
            var monday = c.Q("date") != "" ? DateTime.ParseExact(c.Q("date"), "dd.MM.yyyy", Inv) : DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            var groups = c.S.GroupsOf(c.Role).Where(g => Active(g, monday, monday.AddDays(6))).ToList();
            var student = c.Role.Type == "student" ? c.S.PersonOf("student", c.Role.PrimusId) : null;
            return J(new
            {
                Schedule = c.S.Lessons.Where(l => groups.Any(g => g.Id == l.GroupId)).OrderBy(l => l.Day).ThenBy(l => l.Start).Select(l =>
                {
                    var g = groups.First(x => x.Id == l.GroupId);
                    return new
                    {
                        ReservationID = l.Id, ScheduleID = l.Id, l.Day, l.Start, l.End,
                        Class = c.S.Classes.FirstOrDefault(k => k.Id == student?.ClassId)?.Caption ?? "",
                        g.Color,
                        Groups = new[] { new
                        {
                            g.Id, g.CourseId, Caption = g.Name, Fullcaption = g.Caption,
                            Teachers = g.TeacherIds.Select(t => c.S.PersonOf("teacher", t)).Where(p => p != null).Select(p => new { Caption = p!.Code, LongCaption = p.Name }),
                            Rooms = l.Rooms.Select(r => new { Caption = r })
                        } }
                    };
                })
            });
        }));
    }

    // Folder of a V1 message for one person; absent when the message is not theirs.
    static string? Folder(MessageV1 m, string me) =>
        m.From != me && !m.To.Contains(me) ? null
        : m.Folders.TryGetValue(me, out var f) ? f
        : m.From == me ? "outbox" : m.Slots != null ? "appointments" : "inbox";

    static Dictionary<string, object?> MsgJson(Store s, MessageV1 m, string me, bool full)
    {
        var p = s.PersonByKey(m.From);
        var d = new Dictionary<string, object?>
        {
            ["Id"] = m.Id, ["Subject"] = m.Subject, ["Status"] = m.Read.Contains(me) || (m.From == me && m.Replies.All(r => r.From == me)) ? 0 : 1,
            ["Sender"] = p?.Name, ["SenderID"] = p?.Id, ["SenderPasswdID"] = p == null ? 0 : PasswdId(s, p),
            ["SenderGuardianName"] = p?.Type == "guardian" ? p.Name : null,
            ["SenderStudentName"] = p?.Type == "guardian" ? s.People.FirstOrDefault(x => x.GuardianIds.Contains(p.Id))?.Name : null,
            ["SenderType"] = Level(p?.Type ?? ""),
            ["Recipient"] = s.PersonByKey(m.To.FirstOrDefault() ?? "")?.Name,
            ["AllowCollatedReply"] = m.AllowCollatedReply, ["Folder"] = Folder(m, me), ["TimeStamp"] = V1(m.TimeStamp)
        };
        if (!full) return d;
        d["Recipients"] = m.ShowRecipients || m.From == me ? m.To.Select(t => s.PersonByKey(t)?.Name ?? t).ToList() : new List<string>();
        d["ReplyList"] = m.Replies.Select(r => { var rp = s.PersonByKey(r.From); return new { Id = r.Id.ToString(), ContentHtml = r.Body, Sender = rp?.Name, SenderID = rp?.Id, SenderType = Level(rp?.Type ?? ""), TimeStamp = V1(r.TimeStamp) }; });
        d["ContentHTML"] = m.Body;
        d["IsEvent"] = m.Slots != null;
        d["EventData"] = m.Slots == null ? null : Appointment(m, me, null);
        return d;
    }

    public static int PasswdId(Store s, Person p) =>
        s.Accounts.FirstOrDefault(a => a.Roles.Any(r => s.Actor(r)?.Key == p.Key))?.Id ?? 0;

    static object Appointment(MessageV1 m, string me, (string Message, string Problem)? result) => new
    {
        Events = m.Slots!.Select(x =>
        {
            var start = Dt(x.Start);
            var count = x.Booked.Values.Sum();
            var state = x.Booked.ContainsKey(me) ? (start > DateTime.Now ? "selected-cancellable" : "selected")
                : start < DateTime.Now ? "expired"
                : x.MaxPeople > 0 && count >= x.MaxPeople ? "full" : "available";
            return new
            {
                MsgID = m.Id, EventID = x.Id, m.Subject, Start = V1(x.Start), End = V1(x.End), x.Info, PeopleCount = count,
                SameDay = start.Date == Dt(x.End).Date, x.MaxPeople, EnrollStart = V1(m.TimeStamp), EnrollEnd = V1(x.Start), CancelDate = V1(x.Start),
                StartDayName = start.ToString("dddd", Inv), EndDayName = Dt(x.End).ToString("dddd", Inv), State = state,
                CanDismissEvent = true, IsDismissed = m.Dismissed.Contains(me)
            };
        }).ToList(),
        m.MustApply,
        ResultMessage = result == null ? null : new { result.Value.Message, result.Value.Problem }
    };

    static IResult MessageList(Ctx c, string folder)
    {
        var me = c.Me?.Key ?? "";
        var from = c.Q("startdate") != "" ? DateTime.ParseExact(c.Q("startdate"), "yyyy-MM-dd", Inv) : DateTime.MinValue;
        return J(new
        {
            Messages = c.S.Messages.Where(m => Folder(m, me) == folder && Dt(m.TimeStamp) >= from)
                .OrderByDescending(m => Dt(m.TimeStamp)).Select(m => MsgJson(c.S, m, me, false))
        });
    }

    // Who a V1 "r_..." field addresses, as person keys.
    static IEnumerable<string> Resolve(Store s, string kind, string value)
    {
        IEnumerable<Person> students(IEnumerable<int> ids) => s.People.Where(p => p.Type == "student" && ids.Contains(p.Id));
        IEnumerable<string> guardians(IEnumerable<Person> st) => st.SelectMany(p => p.GuardianIds).Distinct().Select(g => $"guardian:{g}");
        int.TryParse(value.Split('_')[0], out var id);
        var cls = s.People.Where(p => p.Type == "student" && p.ClassId == id);
        var grp = students(s.Groups.FirstOrDefault(g => g.Id == id)?.StudentIds ?? []);
        return kind switch
        {
            "r_teacher" => [$"teacher:{id}"],
            "r_personnel" => [$"personnel:{id}"],
            "r_student" => [$"student:{id}"],
            "r_guardian" => value.Contains('_') ? [$"guardian:{id}"] : guardians(students([id])),
            "r_class" => cls.Select(p => p.Key),
            "r_classguardian" => guardians(cls),
            "r_group" => grp.Select(p => p.Key),
            "r_groupguardian" => guardians(grp),
            _ => []
        };
    }

    static void MapMessages(WebApplication app)
    {
        app.MapGet("/messages/index_json/{x?}", Web.Api(c =>
        {
            var x = c.R("x");
            if (!int.TryParse(x, out var id)) return MessageList(c, x == "" ? "inbox" : x);
            var me = c.Me?.Key ?? "";
            var m = c.S.Messages.FirstOrDefault(m => m.Id == id && Folder(m, me) != null);
            if (m != null && !m.Read.Contains(me)) m.Read.Add(me);
            return J(new { Messages = m == null ? [] : new[] { MsgJson(c.S, m, me, true) } });
        }));

        app.MapPost("/messages/collatedreply/{id}", Web.Api(c =>
        {
            var me = c.Me?.Key ?? "";
            var m = c.S.Messages.FirstOrDefault(m => m.Id == c.Int("id") && Folder(m, me) != null);
            if (m == null) return Web.Err(404, "No such message");
            m.Replies.Add(new Reply { Id = c.S.NextId(), From = me, Body = c.F("bodytext"), TimeStamp = Now() });
            m.Read.RemoveAll(r => r != me);
            return MessageList(c, "inbox");
        }, write: true));

        app.MapPost("/messages/compose", Web.Api(c =>
        {
            var me = c.Me?.Key ?? "";
            var to = c.Form!.Keys.Where(k => k.StartsWith("r_")).SelectMany(k => c.Form[k].SelectMany(v => Resolve(c.S, k, v ?? ""))).Distinct()
                .Where(k => c.S.PersonByKey(k) != null && k != me).ToList();
            if (to.Count == 0 || c.F("Subject") == "")
                return Results.Content("<html><body><div class=\"error\">Recipients and subject are required</div></body></html>", "text/html");
            c.S.Messages.Add(new MessageV1
            {
                Id = c.S.NextId(), Subject = c.F("Subject"), Body = c.F("bodytext"), From = me, To = to, TimeStamp = Now(),
                ShowRecipients = c.F("ShowRecipients") == "true", AllowCollatedReply = c.F("CollatedReplies") == "true"
            });
            var slug = c.Http.Items["slug"] as string;
            return Results.Redirect((slug == null ? "" : "/" + slug) + "/messages/index_json/outbox");
        }, write: true));

        app.MapPost("/messages/{op:regex(^(delete|archivetool)$)}", Web.Api(c =>
        {
            var me = c.Me?.Key ?? "";
            foreach (var m in c.S.Messages.Where(m => c.Form!["mid"].Contains(m.Id.ToString()) && Folder(m, me) != null))
                m.Folders[me] = c.R("op") == "delete" ? "deleted" : "archive";
            return J(new { LoginResult = "Ok" });
        }, write: true));

        app.MapPost("/messages/apply", Web.Api(c =>
        {
            var me = c.Me?.Key ?? "";
            var m = c.S.Messages.FirstOrDefault(m => m.Id.ToString() == c.F("kortti") && m.Slots != null && Folder(m, me) != null);
            if (m == null) return Web.Err(404, "No such appointment");
            var slot = m.Slots!.FirstOrDefault(x => x.Id.ToString() == c.F("apptId"));
            int.TryParse(c.F("appliedpersons"), out var n);
            string problem = "", message = "Saved";
            switch (c.F("action"))
            {
                case "apply" or "alterpersoncount" when slot != null:
                    var others = slot.Booked.Where(b => b.Key != me).Sum(b => b.Value);
                    if (slot.MaxPeople > 0 && others + Math.Max(n, 1) > slot.MaxPeople) { problem = "problem"; message = "The time is full"; break; }
                    foreach (var o in m.Slots!) o.Booked.Remove(me);
                    slot.Booked[me] = Math.Max(n, 1);
                    m.Dismissed.Remove(me);
                    break;
                case "cancel" when slot != null: slot.Booked.Remove(me); break;
                case "dismiss":
                    foreach (var o in m.Slots!) o.Booked.Remove(me);
                    if (!m.Dismissed.Contains(me)) m.Dismissed.Add(me);
                    break;
                case "canceldismiss": m.Dismissed.Remove(me); break;
                default: problem = "problem"; message = "Unknown time or action"; break;
            }
            return J(Appointment(m, me, (message, problem)));
        }, write: true));
    }

    static void MapRecipients(WebApplication app)
    {
        object Students(Store s, IEnumerable<Person> st) => new
        {
            StudentRecords = st.Select(p => new
            {
                Id = p.Id.ToString(), Caption = p.Name, StudentTitle = s.Classes.FirstOrDefault(k => k.Id == p.ClassId)?.Caption, ClassID = p.ClassId.ToString(),
                GuardianRecords = p.GuardianIds.Select(g => s.PersonOf("guardian", g)).Where(g => g != null)
                    .Select(g => new { Id = g!.Id.ToString(), Caption = g.Name, PasswdID = PasswdId(s, g).ToString() })
            })
        };
        object Staff(Store s, int school, string type) => s.People.Where(p => p.Type == type && p.SchoolId == school).Select(p => new
        {
            Id = p.Id.ToString(), Caption = p.Name, AllowTeacher = type == "teacher" ? "true" : null, AllowPersonnel = type == "personnel" ? "true" : null
        }).ToList();

        app.MapGet("/messages/recipients", Web.Api(c =>
        {
            var subject = c.Role.Type == "student" ? c.S.PersonOf("student", c.Role.PrimusId) : null;
            return J(new
            {
                GuardianRecords = (subject?.GuardianIds ?? []).Select(g => c.S.PersonOf("guardian", g)).Where(g => g != null)
                    .Select(g => new { Id = g!.Id.ToString(), PasswdID = PasswdId(c.S, g).ToString(), Caption = g.Name }),
                IndexRecords = c.S.Schools.Where(x => c.Role.Schools.Contains(x.Id)).Select(x => new
                {
                    Id = x.Id.ToString(), x.Caption,
                    ClassRecords = c.Role.Type == "teacher" ? c.S.Classes.Where(k => k.SchoolId == x.Id).Select(k => (object)new { Id = k.Id.ToString(), k.Caption, AllowClass = "true", SupervisorID = k.SupervisorId.ToString() }).ToList() : [],
                    TeacherRecords = Staff(c.S, x.Id, "teacher"),
                    PersonnelRecords = Staff(c.S, x.Id, "personnel")
                })
            });
        }));
        app.MapGet("/messages/recipients/teachers/{school}", Web.Api(c => J(new { TeacherRecords = Staff(c.S, c.Int("school"), "teacher") })));
        app.MapGet("/messages/recipients/personnel/{school}", Web.Api(c => J(new { PersonnelRecords = Staff(c.S, c.Int("school"), "personnel") })));
        app.MapGet("/messages/recipients/class/{id}", Web.Api(c => J(Students(c.S, c.S.People.Where(p => p.Type == "student" && p.ClassId == c.Int("id"))))));
        app.MapGet("/messages/recipients/groups/{id}", Web.Api(c =>
        {
            var when = c.R("id");
            if (when is "current" or "past" or "future")
                return J(new { PeriodGroups = GroupsByTime(c, when).Select(g => new { ID = g.Id.ToString(), g.Caption }) });
            var ids = c.S.Groups.FirstOrDefault(g => g.Id == c.Int("id"))?.StudentIds ?? [];
            return J(Students(c.S, c.S.People.Where(p => p.Type == "student" && ids.Contains(p.Id))));
        }));
    }

    public static IEnumerable<Group> GroupsByTime(Ctx c, string when) => c.S.GroupsOf(c.Role).Where(g => when switch
    {
        "past" => Dt(g.EndDate) < DateTime.Today,
        "future" => Dt(g.StartDate) > DateTime.Today,
        _ => Active(g, DateTime.Today, DateTime.Today)
    });

    static IEnumerable<object> ExamsFor(Ctx c, IEnumerable<Exam> exams, bool group)
    {
        var sid = c.Role.Type == "student" ? c.Role.PrimusId : 0;
        return exams.OrderBy(e => Dt(e.Date)).Select(e =>
        {
            var g = c.S.Groups.First(x => x.Id == e.GroupId);
            var grade = e.Grades.GetValueOrDefault(sid.ToString());
            var unseen = grade != null && !e.SeenBy.Contains(sid);
            var date = V1($"{Day(e.Date)} {e.TimeStart}");
            return group
                ? new { e.Name, Caption = e.Name, e.Info, Topic = e.Info, Date = date, e.TimeStart, e.TimeEnd, Grade = grade, VerbalGrade = "", Unseen = unseen, ExamSeen = e.SeenBy.Contains(sid) ? Day(e.Date) : null, ExamId = e.Id }
                : (object)new { Id = g.Id, ExamId = e.Id, Course = g.CourseName, e.Name, e.Info, Date = date, e.TimeStart, e.TimeEnd, Grade = grade, VerbalGrade = "", CategoryGrades = Array.Empty<object>(), Unseen = unseen, ExamSeen = e.SeenBy.Contains(sid) ? Day(e.Date) : null };
        });
    }

    static object GroupJson(Ctx c, Group g, bool details)
    {
        return new
        {
            g.Id, CourseID = g.CourseId, g.CourseName, g.CourseCode, g.Name, g.Caption, StartDate = Day(g.StartDate), EndDate = Day(g.EndDate), Committed = true,
            Teachers = g.TeacherIds.Select(t => c.S.PersonOf("teacher", t)).Where(p => p != null).Select(p => new { TeacherID = p!.Id, TeacherName = p.Name, TeacherCode = p.Code }),
            Homework = g.Homework.OrderByDescending(h => Dt(h.Date)).Select((h, i) => new { RowNumber = i + 1, CourseId = g.CourseId, Date = Day(h.Date), Homework = h.Text }),
            Diary = g.Diary.OrderByDescending(d => Dt(d.Date)).Select((d, i) => { var t = c.S.PersonOf("teacher", d.TeacherId); return new { RowNumber = i + 1, Date = Day(d.Date), d.Lesson, d.Note, TeacherID = d.TeacherId, TeacherName = t?.Name, TeacherCode = t?.Code }; }),
            Students = details ? g.StudentIds.Select(id => c.S.PersonOf("student", id)).Where(p => p != null).Select(p => new { p!.Id, p.Name, p.SchoolId, Events = Array.Empty<object>() }).ToList() : [],
            Exams = details ? ExamsFor(c, c.S.Exams.Where(e => e.GroupId == g.Id), true).ToList() : []
        };
    }

    static void MapExamsAndGroups(WebApplication app)
    {
        app.MapGet("/exams/index_json", Web.Api(c =>
        {
            var groups = c.S.GroupsOf(c.Role).Select(g => g.Id).ToList();
            return J(new { Exams = ExamsFor(c, c.S.Exams.Where(e => groups.Contains(e.GroupId)), false) });
        }));
        app.MapPost("/exams/seen", Web.Api(c =>
        {
            // mid is "<group id>-<exam id>", as the exam list gives them.
            var mid = c.F("mid").Split('-');
            var exam = mid.Length == 2 ? c.S.Exams.FirstOrDefault(e => e.Id.ToString() == mid[1] && e.GroupId.ToString() == mid[0]) : null;
            if (exam == null) return Web.Err(404, "No such exam");
            if (!exam.SeenBy.Contains(c.Role.PrimusId)) exam.SeenBy.Add(c.Role.PrimusId);
            return J(new { LoginResult = "Ok" });
        }, write: true));
        app.MapGet("/groups/index_json/{x?}", Web.Api(c =>
        {
            var x = c.R("x");
            if (int.TryParse(x, out var id))
            {
                var g = c.S.GroupsOf(c.Role).FirstOrDefault(g => g.Id == id);
                return J(new { Groups = g == null ? [] : new[] { GroupJson(c, g, true) } });
            }
            return J(new { Groups = GroupsByTime(c, x == "" ? "current" : x).Select(g => GroupJson(c, g, false)) });
        }));
    }

    static object ObsJson(Store s, Observation o)
    {
        var l = s.Lessons.FirstOrDefault(x => x.Id == o.LessonId);
        var g = s.Groups.FirstOrDefault(x => x.Id == l?.GroupId);
        var t = s.PersonOf("teacher", o.TeacherId);
        var type = s.AttendanceTypes.FirstOrDefault(x => x.Id == o.TypeId);
        var other = s.OtherTypes.FirstOrDefault(x => x.Id == o.OtherTypeId);
        return new
        {
            o.Id, Lesson = g?.Name, TimeStamp = V1($"{Day(o.Date)} {l?.Start ?? "08:00"}"), o.Duration, TeacherId = o.TeacherId, TeacherName = t?.Name, TeacherCode = t?.Code,
            CourseId = g?.CourseId, Course = g?.CourseName, TypeId = o.TypeId, TypeCode = type?.Code, TypeShort = type?.Short, TypeName = type?.Caption,
            ForegroundColor = type?.Foreground, BackgroundColor = type?.Background, RequiresClearance = type?.RequiresClearance ?? false,
            DiscName = other?.Text, DiscId = o.OtherTypeId, ObservationInfo = o.Info, ObservationInfoVisible = o.InfoVisible,
            PersonnelId = 0, PersonnelCode = "", PersonnelName = "",
            o.ClearanceType, o.ClearanceInfo, ClearanceDate = o.ClearanceDate == "" ? "" : V1(o.ClearanceDate), ClearanceHandledDate = o.ClearanceDate == "" ? "" : V1(o.ClearanceDate)
        };
    }

    static object Excuses(Store s, int selected = 0) => new
    {
        Excuses = s.Excuses.Select(e => new { e.Id, Caption = e.Text, RequireText = "", ExplanationAllowed = true, Selected = e.Id == selected })
    };

    // One editable event a pupil has in a lesson on a day; "event-n" numbers are kept for the commit.
    static object EventJson(Ctx c, int studentId, Lesson l, string date)
    {
        var key = $"{studentId}:{l.Id}:{date}";
        if (!c.S.EventSlots.TryGetValue(key, out var slot)) c.S.EventSlots[key] = slot = (c.S.NextId(), studentId, l.Id, date);
        var o = c.S.Observations.FirstOrDefault(x => x.StudentId == studentId && x.LessonId == l.Id && Day(x.Date) == date);
        var g = c.S.Groups.First(x => x.Id == l.GroupId);
        return new
        {
            EventID = $"event-{slot.N}", StartAt = Minutes(l.Start), Length = Minutes(l.End) - Minutes(l.Start), Edit = g.TeacherIds.Contains(c.Role.PrimusId) && c.Role.Type == "teacher" ? 1 : 0, Recess = false, Index = o?.Id ?? 0,
            Caption1 = g.Name, Caption2 = string.Join(", ", l.Rooms), Type = o?.TypeId ?? 0, OtherType = o?.OtherTypeId ?? 0, Note = o?.Info ?? "",
            NoteVisible = o?.InfoVisible ?? true, MadeBy = c.S.PersonOf("teacher", o?.TeacherId ?? 0)?.Code ?? "", UpdateID = "", VisibleToGuardian = o?.InfoVisible ?? true
        };
    }

    static IResult EditJson(Ctx c, IEnumerable<Person> students, Func<Group, bool> groupFilter)
    {
        var day = c.Q("date") != "" ? Dmy(c.Q("date")) : DateTime.Today.ToString("yyyy-MM-dd", Inv);
        var dow = ((int)DateTime.ParseExact(day, "yyyy-MM-dd", Inv).DayOfWeek + 6) % 7 + 1;
        var schools = c.S.Schools.Where(s => c.Role.Schools.Contains(s.Id)).ToList();
        return J(new
        {
            AttendanceTypes = c.S.AttendanceTypes.Select(t => new { t.Id, t.Code, t.Caption, Description = t.Caption, Edit = true, Background = t.Background, Foreground = t.Foreground, Highlight = "", Shadow = "", t.Presence }),
            OtherTypes = c.S.OtherTypes.Select(t => new { t.Id, Caption = t.Text }),
            Students = students.Select(p => new
            {
                p.Id, p.Name, p.SchoolId, p.ClassId,
                Events = c.S.Lessons.Where(l => l.Day == dow || c.S.Observations.Any(o => o.StudentId == p.Id && o.LessonId == l.Id && Day(o.Date) == day)).Where(l => c.S.Groups.Any(g => g.Id == l.GroupId && g.StudentIds.Contains(p.Id) && groupFilter(g) && Active(g, Dt(day), Dt(day))))
                    .OrderBy(l => l.Start).Select(l => EventJson(c, p.Id, l, day)).ToList(),
                AwayData = new { AwayDataType = 0, Edit = true, NoteVisible = true, Notifier = "", Note = "", Note2 = "" }
            }),
            SchoolData = schools.Select(s => new { s.Id, DefaultNoteVisibility = true, AttendanceTypes = c.S.AttendanceTypes.Select(t => t.Id), OtherTypes = c.S.OtherTypes.Select(t => t.Id) })
        });
    }

    static void MapAttendance(WebApplication app)
    {
        app.MapGet("/attendance/index_json", Web.Api(c => J(new
        {
            Observations = c.S.Observations.Where(o => c.Role.Type == "teacher" ? o.TeacherId == c.Role.PrimusId : c.Role.Type == "student" ? o.StudentId == c.Role.PrimusId : c.S.IsChildOf(o.StudentId, c.Role))
                .OrderByDescending(o => Dt(o.Date)).Select(o => ObsJson(c.S, o)),
            AllowSaveExcuse = c.Role.GuardianId != 0
        })));
        app.MapGet("/attendance/index_json/student/{id}", Web.Api(c => J(new
        {
            Observations = c.S.Observations.Where(o => o.StudentId == c.Int("id")).OrderByDescending(o => Dt(o.Date)).Select(o => ObsJson(c.S, o)),
            AllowSaveExcuse = c.Role.GuardianId != 0
        })));
        app.MapGet("/attendance", Web.Api(c => J(Excuses(c.S))));
        app.MapPost("/attendance/saveexcuse", Web.Api(c =>
        {
            var excuse = c.S.Excuses.FirstOrDefault(e => e.Id.ToString() == c.F("type"));
            if (excuse == null) return Web.Err(400, "Unknown excuse");
            foreach (var o in c.S.Observations.Where(o => o.StudentId == c.Role.PrimusId && c.F($"item{o.Id}") == "true"))
            {
                o.ClearanceType = excuse.Text;
                o.ClearanceInfo = c.F("text");
                o.ClearanceDate = Now();
            }
            return J(Excuses(c.S, excuse.Id));
        }, write: true));
        // The pupil a report is for: the role's own, or a guardian's child.
        int Pupil(Ctx c) => c.Role.Type == "guardian" ? c.S.People.FirstOrDefault(p => p.GuardianIds.Contains(c.Role.PrimusId))?.Id ?? 0 : c.Role.PrimusId;
        app.MapGet("/attendance/report", Web.Api(c =>
        {
            var today = DateTime.Today.ToString("yyyy-MM-dd", Inv);
            var r = c.S.AbsenceReports.FirstOrDefault(x => x.StudentId == Pupil(c) && Day(x.Date) == today);
            return J(new
            {
                ReportDate = today, CurrentReportText = r?.Text ?? "", DateMessage = DateTime.Today.ToString("dd.MM.yyyy", Inv),
                ReportHeading = $"Absence of {c.S.PersonOf("student", Pupil(c))?.Name}",
                Excuses = c.S.Excuses.Select(e => new { e.Id, Caption = e.Text, RequireText = "", ExplanationAllowed = true, Selected = e.Id == r?.Type })
            });
        }));
        app.MapPost("/attendance/savereport", Web.Api(c =>
        {
            var date = DateTime.ParseExact(c.F("ReportDate"), "yyyyMMdd", Inv).ToString("yyyy-MM-dd", Inv);
            c.S.AbsenceReports.RemoveAll(x => x.StudentId == Pupil(c) && Day(x.Date) == date);
            c.S.AbsenceReports.Add(new AbsenceReport { StudentId = Pupil(c), Date = date, Text = c.F("text"), Type = int.TryParse(c.F("type"), out var t) ? t : 0 });
            return J(new { Errors = Array.Empty<object>() });
        }, write: true));
        app.MapGet("/attendance/editgroup/{id}", Web.Api(c =>
        {
            var g = c.S.Groups.FirstOrDefault(g => g.CourseId == c.Int("id") || g.Id == c.Int("id"));
            return EditJson(c, c.S.People.Where(p => p.Type == "student" && g != null && g.StudentIds.Contains(p.Id)), x => x == g);
        }));
        app.MapGet("/attendance/editclass/{id}", Web.Api(c => EditJson(c, c.S.People.Where(p => p.Type == "student" && p.ClassId == c.Int("id")), g => g.TeacherIds.Contains(c.Role.PrimusId))));
        app.MapGet("/attendance/editstudent/{id}", Web.Api(c => EditJson(c, c.S.People.Where(p => p.Type == "student" && p.Id == c.Int("id")), _ => true)));
        app.MapPost("/attendance/commit", Web.Api(c =>
        {
            var errors = new List<string>();
            foreach (var k in c.Form!.Keys.Where(k => Regex.IsMatch(k, @"^data-\d+-statusnro$")))
            {
                var n = int.Parse(k.Split('-')[1]);
                var slot = c.S.EventSlots.Values.FirstOrDefault(v => v.N == n);
                if (slot.N == 0) { errors.Add($"Unknown event {n}"); continue; }
                int.TryParse(c.F($"data-{n}-statusnro"), out var status);
                int.TryParse(c.F($"data-{n}-kurinro"), out var other);
                int.TryParse(c.F($"data-{n}-lengthmins"), out var length);
                var text = c.F($"data-{n}-huomautus");
                var o = c.S.Observations.FirstOrDefault(x => x.StudentId == slot.StudentId && x.LessonId == slot.LessonId && Day(x.Date) == slot.Date);
                if (status == 0 && other == 0 && text == "") { if (o != null) c.S.Observations.Remove(o); continue; }
                var l = c.S.Lessons.First(x => x.Id == slot.LessonId);
                if (length > Minutes(l.End) - Minutes(l.Start)) { errors.Add($"The duration {length} min is longer than the lesson"); continue; }
                if (o == null) c.S.Observations.Add(o = new Observation { Id = c.S.NextId(), StudentId = slot.StudentId, LessonId = slot.LessonId, Date = slot.Date });
                o.TypeId = status; o.OtherTypeId = other; o.Info = text; o.InfoVisible = c.F($"data-{n}-huomnakyvissa") != "false";
                o.Duration = length > 0 ? length : Minutes(l.End) - Minutes(l.Start);
                o.TeacherId = c.Role.Type == "teacher" ? c.Role.PrimusId : o.TeacherId;
            }
            return J(new { Errors = errors });
        }, write: true));
    }

    static void MapNewsAndProfiles(WebApplication app)
    {
        object News(NewsItem n) => new { n.Id, n.Topic, n.Description, StartDate = Day(n.StartDate), EndDate = Day(n.EndDate), n.Creator, n.ContentHtml };
        app.MapGet("/news/index_json", Web.Api(c => J(new
        {
            News = c.S.News.Where(n => Dt(n.StartDate) <= DateTime.Today && Dt(n.EndDate) >= DateTime.Today).OrderByDescending(n => Dt(n.StartDate)).Select(News)
        })));
        app.MapGet("/news/index_json/{id}", Web.Api(c => J(new { News = c.S.News.Where(n => n.Id == c.Int("id")).Select(News) })));
        app.MapGet("/profiles/index_json", Web.Api(c => J(new
        {
            Schools = c.S.Schools.Where(s => c.Role.Schools.Contains(s.Id)).Select(s => new { s.Id, s.Caption, Classes = c.S.Classes.Where(k => k.SchoolId == s.Id).Select(k => new { k.Id, k.Caption }) })
        })));
        app.MapGet("/profiles/classes/{id}", Web.Api(c => J(new
        {
            Classes = c.S.Classes.Where(k => k.Id == c.Int("id")).Select(k => new { k.Id, k.Caption, Students = c.S.People.Where(p => p.Type == "student" && p.ClassId == k.Id).Select(p => new { p.Id, p.Name, p.SchoolId }) })
        })));
        app.MapGet("/profiles/photo/{**rest}", Web.Api(c => Results.NotFound()));
        app.MapGet("/profiles/photo", Web.Api(c => Results.NotFound()));
    }

    // A reservation can be changed when it is not locked and its day is on or after the first editable day.
    static bool Editable(Store s, Reservation r) => r.Editable && Dt(r.Start).Date >= Dt(s.Daycare.ReservationsEditableFrom).Date;
    static object ResJson(Store s, Reservation r) => new { r.Id, r.Type, Start = V1(r.Start), End = V1(r.End), Editable = Editable(s, r) };

    static void MapDaycare(WebApplication app)
    {
        DateTime D(string s) => DateTime.ParseExact(s, "yyyy-MM-dd", Inv);
        app.MapGet("/api/v1/reservations", Web.Api(c =>
        {
            var from = c.Q("startdate") != "" ? D(c.Q("startdate")) : DateTime.MinValue;
            var to = c.Q("enddate") != "" ? D(c.Q("enddate")).AddDays(1) : DateTime.MaxValue;
            return V2(c.S.Reservations.Where(r => r.StudentId == c.Role.PrimusId && Dt(r.Start) < to && Dt(r.End) >= from).OrderBy(r => Dt(r.Start)).Select(r => ResJson(c.S, r)));
        }));

        (Reservation? Created, string? Error) Create(Ctx c, JsonElement p)
        {
            var r = new Reservation
            {
                Id = c.S.NextId(), StudentId = p.TryGetProperty("studentId", out var s) && s.GetInt32() != 0 ? s.GetInt32() : c.Role.PrimusId,
                Type = p.TryGetProperty("type", out var t) ? t.GetString() ?? "reserved" : "reserved",
                Start = p.GetProperty("start").GetString()!, End = p.GetProperty("end").GetString()!
            };
            if (r.StudentId != c.Role.PrimusId) return (null, "Not your child");
            if (Dt(r.End) <= Dt(r.Start)) return (null, "The end is before the start");
            if (!Editable(c.S, r)) return (null, "The day can no longer be booked");
            if (c.S.Reservations.Any(x => x.StudentId == r.StudentId && Dt(x.Start) < Dt(r.End) && Dt(x.End) > Dt(r.Start))) return (null, "Overlaps an existing reservation");
            c.S.Reservations.Add(r);
            return (r, null);
        }
        app.MapPost("/api/v1/reservations", Web.Api(c =>
        {
            var (r, error) = Create(c, JsonDocument.Parse(c.F("payload")).RootElement);
            return r == null ? Web.Err(400, error!) : V2(ResJson(c.S, r), 201);
        }, write: true));
        app.MapPost("/api/v1/reservations/collection", Web.Api(c =>
        {
            var root = JsonDocument.Parse(c.F("payload")).RootElement;
            var items = root.ValueKind == JsonValueKind.Array ? root.EnumerateArray().ToList() : [root];
            var resources = new List<object>();
            var errors = new List<object>();
            foreach (var item in items)
            {
                var (r, error) = Create(c, item);
                if (r != null) resources.Add(ResJson(c.S, r));
                else errors.Add(new { Error = new { Id = "400", InternalErrorCode = "400", Message = error, Description = error, StatusCode = 400 }, Resource = JsonSerializer.Deserialize<object>(item.GetRawText()) });
            }
            return V2(new { Resources = resources, Errors = errors }, 201);
        }, write: true));
        app.MapDelete("/api/v1/reservations/{id}", Web.Api(c =>
        {
            var r = c.S.Reservations.FirstOrDefault(r => r.Id == c.Int("id") && r.StudentId == c.Role.PrimusId);
            if (r == null) return Web.Err(404, "No such reservation");
            if (!Editable(c.S, r)) return Web.Err(403, "The reservation is locked");
            c.S.Reservations.Remove(r);
            return J(new { StatusCode = 200 });
        }, write: true));
        app.MapGet("/api/v1/reservations/times", Web.Api(c =>
        {
            var day = c.Q("date") != "" ? D(c.Q("date")) : DateTime.Today;
            var month = new DateTime(day.Year, day.Month, 1);
            bool inMonth(string s) => Dt(s) >= month && Dt(s) < month.AddMonths(1);
            // Minutes, as the app shows them; what is available is the month's agreement less what is reserved.
            var reserved = (int)c.S.Reservations.Where(r => r.StudentId == c.Role.PrimusId && inMonth(r.Start)).Sum(r => (Dt(r.End) - Dt(r.Start)).TotalMinutes);
            var used = (int)c.S.Presences.Where(p => p.StudentId == c.Role.PrimusId && inMonth(p.StartTime)).Sum(p => (Dt(p.EndTime) - Dt(p.StartTime)).TotalMinutes);
            return V2(new { Id = c.Role.PrimusId, Available = c.S.Daycare.Agreement - reserved, Used = used, Reserved = reserved, c.S.Daycare.Agreement });
        }));
        app.MapGet("/api/v1/settings/schools", Web.Api(c => V2(c.S.Schools.Where(s => c.Role.Schools.Contains(s.Id) && s.Features.Contains("reservations"))
            .Select(s => new { s.Id, s.Caption, ReservationsEditableFrom = V1(c.S.Daycare.ReservationsEditableFrom) }))));

        object Student(Store s, int id) { var p = s.PersonOf("student", id); return new { Id = id, FirstName = p?.FirstName, LastName = p?.LastName }; }
        object Absence(Store s, DaycareAbsence a) => new { a.Id, Student = Student(s, a.StudentId), a.ReasonId, a.GroupId, Date = Day(a.Date), Editable = Dt(a.Date) >= DateTime.Today, a.ModifierId, ModifierUsertype = 4 };
        app.MapGet("/api/v2/absences", Web.Api(c =>
        {
            // The absences of the day asked for, or all of them.
            var day = c.Q("date") != "" ? D(c.Q("date")) : (DateTime?)null;
            return V2(c.S.DaycareAbsences.Where(a => a.StudentId == c.Role.PrimusId && (day == null || Dt(a.Date).Date == day)).OrderBy(a => Dt(a.Date)).Select(a => Absence(c.S, a)));
        }));
        app.MapGet("/api/v2/absences/types", Web.Api(c => V2(c.S.AbsenceTypes.Select(t => new { t.Id, Caption = t.Text }))));
        app.MapPost("/api/v2/absences", Web.Api(c =>
        {
            var p = JsonDocument.Parse(c.F("payload")).RootElement;
            var sid = p.TryGetProperty("studentId", out var s) && s.GetInt32() != 0 ? s.GetInt32() : c.Role.PrimusId;
            var reason = p.GetProperty("reasonId").GetInt32();
            if (sid != c.Role.PrimusId || c.S.AbsenceTypes.All(t => t.Id != reason)) return Web.Err(400, "Invalid absence");
            var a = new DaycareAbsence { Id = c.S.NextId(), StudentId = sid, ReasonId = reason, Date = Day(p.GetProperty("date").GetString()!), ModifierId = c.Me?.Id ?? 0 };
            c.S.DaycareAbsences.Add(a);
            return V2(Absence(c.S, a), 201);
        }, write: true));
        app.MapGet("/api/v1/presences", Web.Api(c =>
        {
            var from = c.Q("startdate") != "" ? D(c.Q("startdate")) : DateTime.MinValue;
            var to = c.Q("enddate") != "" ? D(c.Q("enddate")).AddDays(1) : DateTime.MaxValue;
            return V2(c.S.Presences.Where(p => p.StudentId == c.Role.PrimusId && Dt(p.StartTime) >= from && Dt(p.StartTime) < to).Select(p => new
            {
                p.Id, Student = Student(c.S, p.StudentId), GroupID = p.GroupId, StartTime = V1(p.StartTime), EndTime = V1(p.EndTime), Editable = false, ModifierId = 0, ModifierUserType = 0
            }));
        }));
    }
}
