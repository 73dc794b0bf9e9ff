/*
 * Fetches lesson notes, absence-report data, clearance excuses and observation-edit data for a
 * user through a session REST client, maps the JSON results into app models, and keeps copies in
 * two caches. Every remote call first gets a client for the user from the provider, then passes it
 * with the user to the data source. Note lists are stored under keys built from the user's id,
 * optionally with a student id, so the cache-read methods can return the last fetched list without
 * a network call. Clearance info is cached with a creation time that decides whether it is still
 * fresh. Edit data is mapped in a fixed order: type lists first, then students and school data
 * that look up those types by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.Services
{
    public class LessonNotesService : Contracts.ILessonNotesService
    {
        private ILessonNotesDataSource _lessonNotesDataSource;
        /// <summary>
        /// Holds note lists under two kinds of key: one per user, and one per student and user
        /// pair.
        /// </summary>
        private IGenericCache<LessonNoteList> _lessonNotesCache;
        private readonly IGenericCache<ObservationClearanceInfoModel> _observationClearanceCache;
        private readonly IRestClientProvider _restClientProvider;

        /// <summary>
        /// Maximum age of the cached clearance info before IsObservationClearanceInfoCacheTimeValid
        /// reports it as stale.
        /// </summary>
        internal static TimeSpan OutdatedCacheTimeSpan = TimeSpan.FromMinutes(30);

        /// <summary>
        /// Prefix for the clearance cache key, giving keys such as
        /// "ObservationClearanceInfoModel:42" for user id 42.
        /// </summary>
        internal const string KeyObservation = "ObservationClearanceInfoModel";

        public LessonNotesService(ILessonNotesDataSource lessonNotesDataSource,
                                 IRestClientProvider restClientProvider,
                                 IGenericCache<LessonNoteList> genericCache,
                                 IGenericCache<ObservationClearanceInfoModel> observationClearanceCache)
        {
            _lessonNotesDataSource = lessonNotesDataSource;
            _lessonNotesCache = genericCache;
            _observationClearanceCache = observationClearanceCache;
            _restClientProvider = restClientProvider;
        }

        /// <summary>
        /// Fetches the user's own notes and overwrites the per-user cache entry, so a later
        /// ListFromCache returns this same list.
        /// </summary>
        public async Task<LessonNoteList> ListOfLessonNotesAsync(UserModel user)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            LessonNoteListJson response = await _lessonNotesDataSource.GetLessonNotesAsync(client, user).ConfigureAwait(false);
            LessonNoteList notes = Map(response);
            await UpdateCache(user, notes).ConfigureAwait(false);
            return notes;
        }

        /// <summary>
        /// Reads the list that ListOfStudentLessonNotesAsync stored for this student. A cache miss
        /// yields an empty list with a non-null Observations collection, so callers never receive
        /// null.
        /// </summary>
        public async Task<LessonNoteList> ListOfStudentLessonNotesCacheAsync(UserModel user, int studentId)
        {
            var result = await _lessonNotesCache.Get(Key(user, studentId)).ConfigureAwait(false);
            if (result == null)
            {
                result = new LessonNoteList();
                result.Observations = new List<LessonNote>();
            }
            return result;
        }

        /// <summary>
        /// Fetches one student's notes and stores them under the student-specific key, which is
        /// kept apart from the user's own list.
        /// </summary>
        public async Task<LessonNoteList> ListOfStudentLessonNotesAsync(UserModel user, int studentId)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            LessonNoteListJson response = await _lessonNotesDataSource.GetStudentLessonNotesAsync(client, user, studentId).ConfigureAwait(false);
            LessonNoteList notes = Map(response);
            await UpdateCache(user, studentId, notes);
            return notes;
        }


        /// <summary>
        /// Cache-only counterpart of ListOfLessonNotesAsync. A miss returns an empty list instead
        /// of null.
        /// </summary>
        public async Task<LessonNoteList> ListFromCache(UserModel userModel)
        {
            var lessonNotes = await _lessonNotesCache.Get(Key(userModel)).ConfigureAwait(false);
            if (lessonNotes == null)
            {
                lessonNotes = new LessonNoteList();
                lessonNotes.Observations = new List<LessonNote>();
            }
            return lessonNotes;
        }

        /// <summary>
        /// Passes the report text, the chosen excuse and any number of notes straight to the data
        /// source and returns its raw JSON reply without mapping or caching it.
        /// </summary>
        public async Task<ReportingAbsenceExcusesJson> SaveLessonNoteClearanceInfoAsync(
            UserModel user,
            string reportText,
            ExcuseModel excuse,
            params LessonNote[] note)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            return await _lessonNotesDataSource.SaveLessonNoteClearanceInfoAsync(client, user, reportText, excuse, note).ConfigureAwait(false);
        }
        public async Task SaveLessonNoteReportAsync(
            UserModel user,
            LessonNoteReport report,
            ExcuseModel excuse)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            await _lessonNotesDataSource.SaveObservationReportAsync(client, user, report, excuse).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the absence-report form data and maps it, turning a missing excuse list into an
        /// empty one.
        /// </summary>
        public async Task<AbsenceReportModel> GetReportingAbsenceAsync(UserModel user)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            ReportingAbsenceJson response = await _lessonNotesDataSource.GetObservationReportInfoAsync(client, user).ConfigureAwait(false);
            return Map(response);
        }

        public async Task<LessonSaveResultModel> SaveLessonNoteAsync(UserModel user, ObservationChangeModel observationChange)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            var response = await _lessonNotesDataSource.SaveObservations(client, user, observationChange).ConfigureAwait(false);

            // Select is deferred, so Errors reads response.Errors again each time it is
            // enumerated. A null Errors collection makes Select throw here.
            return new LessonSaveResultModel
            {
                Errors = response.Errors.Select(x => x)
            };
        }

        /// <summary>
        /// Fetches the excuses, maps them with a "---" placeholder first, and caches the result so
        /// the cache-read and freshness methods have data to work with.
        /// </summary>
        public async Task<ObservationClearanceInfoModel> GetObservationClearanceInfoAsync(UserModel user)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            var observationClearance = await _lessonNotesDataSource.GetObservationClearanceInfo(client, user).ConfigureAwait(false);
            var mapped = Map(observationClearance);

            // The string overload of Key is chosen here, because KeyObservation is a string.
            await _observationClearanceCache.Insert(Key(user, KeyObservation), mapped);

            return mapped;
        }

        /// <summary>
        /// Returns whatever the cache holds for this key, which may be null if
        /// GetObservationClearanceInfoAsync has not run yet for this user.
        /// </summary>
        public Task<ObservationClearanceInfoModel> GetObservationClearanceInfoCacheAsync(UserModel user)
        {
            return _observationClearanceCache.Get(Key(user, KeyObservation));
        }

        /// <summary>
        /// Reports whether the cached clearance info is younger than OutdatedCacheTimeSpan. A
        /// missing creation time means nothing is cached, so the result is false.
        /// </summary>
        public async Task<bool> IsObservationClearanceInfoCacheTimeValid(UserModel user)
        {
            var result = await _observationClearanceCache.GetCreatedAt(Key(user, KeyObservation));

            if (result == null)
                return false;

            // Example: an entry created 12 minutes ago gives 12 < 30, so it is valid. One created
            // 45 minutes ago is stale.
            return (DateTime.UtcNow - result.Value).TotalMinutes < OutdatedCacheTimeSpan.Minutes;
        }

        /// <summary>
        /// Maps attendance and other types before students and school data, because those two
        /// mappings resolve type ids against the lists built here.
        /// </summary>
        public async Task<ObservationEditAggregateDataModel> GetObservationEditGroupAsync(UserModel user, int courseId, DateTime date)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            ObservationEditJson json = await _lessonNotesDataSource.GetObservationEditGroupAsync(client, user, courseId, date).ConfigureAwait(false);

            var observationTypes = Map(json.AttendanceTypes);
            var otherTypes = Map(json.OtherTypes);
            var students = Map(json.Students, observationTypes, otherTypes, date);
            var schoolData = Map(json.SchoolData, observationTypes, otherTypes);

            return new ObservationEditAggregateDataModel(observationTypes, otherTypes, students, schoolData);
        }

        /// <summary>
        /// Same mapping as GetObservationEditGroupAsync; only the data-source call differs.
        /// </summary>
        public async Task<ObservationEditAggregateDataModel> GetObservationEditClassAsync(UserModel user, int courseId, DateTime date)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            ObservationEditJson json = await _lessonNotesDataSource.GetObservationEditClassAsync( client, user, courseId, date).ConfigureAwait(false);

            var observationTypes = Map(json.AttendanceTypes);
            var otherTypes = Map(json.OtherTypes);
            var students = Map(json.Students, observationTypes, otherTypes, date);
            var schoolData = Map(json.SchoolData, observationTypes, otherTypes);

            return new ObservationEditAggregateDataModel(observationTypes, otherTypes, students, schoolData);
        }

        /// <summary>
        /// Same mapping again, requested by student id instead of course id.
        /// </summary>
        public async Task<ObservationEditAggregateDataModel> GetObservationEditStudentAsync(UserModel user, int studentId, DateTime date)
        {
            var client = _restClientProvider.GetSessionRestClient(user);
            ObservationEditJson json = await _lessonNotesDataSource.GetObservationEditStudentAsync( client, user, studentId, date).ConfigureAwait(false);

            var observationTypes = Map(json.AttendanceTypes);
            var otherTypes = Map(json.OtherTypes);
            var students = Map(json.Students, observationTypes, otherTypes, date);
            var schoolData = Map(json.SchoolData, observationTypes, otherTypes);

            return new ObservationEditAggregateDataModel(observationTypes, otherTypes, students, schoolData);
        }

        /// <summary>
        /// Builds one school model per JSON entry, turning its attendance and other type ids into
        /// the matching type objects. A null input returns null rather than an empty list.
        /// </summary>
        private List<ObservationSchoolModel> Map(List<SchoolDataJson> schoolData, List<ObservationTypeModel> observationTypes, List<OtherTypeModel> otherTypes)
        {
            if (schoolData == null)
                return null;

            var result = new List<ObservationSchoolModel>();

            foreach (var item in schoolData)
            {
                ObservationSchoolModel observationSchoolModel = new() { ItemID = item.Id, DefaultNoteVisibility = item.DefaultNoteVisibility };

                if (item.AttendanceTypes?.Any() == true)
                {
                    foreach (var id in item.AttendanceTypes)
                    {
                        // Ids of zero or less are skipped, so the "no note" placeholder with
                        // ItemID 0 is never attached to a school. Ids with no matching type are
                        // dropped without error.
                        if (id > 0)
                        {
                            var model = observationTypes.FirstOrDefault(x => x.ItemID == id);
                            if (model != null)
                            {
                                observationSchoolModel.ObservationTypes.Add(model);
                            }
                        }
                    }
                }

                if (item.OtherTypes?.Any() == true)
                {
                    foreach (var id in item.OtherTypes)
                    {
                        if (id > 0)
                        {
                            var model = otherTypes.FirstOrDefault(x => x.ItemID == id);
                            if (model != null)
                            {
                                observationSchoolModel.OtherTypes.Add(model);
                            }
                        }
                    }
                }

                result.Add(observationSchoolModel);
            }

            return result;
        }

        /// <summary>
        /// Overwrites the student-specific entry read by ListOfStudentLessonNotesCacheAsync.
        /// </summary>
        private async Task UpdateCache(UserModel user, int studentId, LessonNoteList lessonNotes)
        {
            await _lessonNotesCache.Insert(Key(user, studentId), lessonNotes).ConfigureAwait(false);
        }

        /// <summary>
        /// Overwrites the per-user entry read by ListFromCache.
        /// </summary>
        private async Task UpdateCache(UserModel user, LessonNoteList lessonNotes)
        {
            await _lessonNotesCache.Insert(Key(user), lessonNotes).ConfigureAwait(false);
        }

        /// <summary>
        /// Maps each student with its events and away data. The given date anchors every event's
        /// start time to that day.
        /// </summary>
        private List<WilmaStudentModel> Map(List<StudentJson> students, List<ObservationTypeModel> observationTypes, List<OtherTypeModel> otherTypes, DateTime currentDateTime)
        {
            var result = new List<WilmaStudentModel>();

            foreach (var item in students)
            {
                var model = new WilmaStudentModel
                {
                    ItemID = item.Id,
                    Title = item.Name,
                    SchoolId = item.SchoolId,
                    ClassId = item.ClassId,
                    Events = Map(item.Events,  observationTypes, otherTypes, currentDateTime),
                    AwayEvent = Map(item.AwayData, observationTypes)
                };

                result.Add(model);
            }

            return result;
        }

        /// <summary>
        /// Null away data yields null. Otherwise the type is looked up only for ids above zero, and
        /// an unknown id leaves Type null.
        /// </summary>
        private AwayEventModel Map(AwayDataJson awayData, List<ObservationTypeModel> observationTypes)
        {
            if (awayData != null)
            {
                return new AwayEventModel
                {
                    Note = awayData.Note,
                    Note2 = awayData.Note2,
                    Notifier = awayData.Notifier,
                    Type = awayData.AwayDataType > 0 ?
                        observationTypes.Where(t => t.ItemID == awayData.AwayDataType).FirstOrDefault() : null,
                };
            }
            return null;
        }

        /// <summary>
        /// Turns each event's minute offset into a time on the given day, and keeps only events
        /// with a positive start, no recess flag, and a positive edit value. All other events are
        /// discarded.
        /// </summary>
        private List<ObservationEventModel> Map(List<EventJson> events, List<ObservationTypeModel> observationTypes, List<OtherTypeModel> otherTypes, DateTime currentDateTime)
        {
            var result = new List<ObservationEventModel>();

            foreach (var item in events)
            {
                var model = new ObservationEventModel();

                model.Eventid = item.EventID;
                model.Startmins = item.StartAt;
                DateTime startAt;

                try
                {
                    // The time of day is dropped so the minute offset counts from midnight. For
                    // example, StartAt 510 gives 08:30 on that date.
                    startAt = new DateTime(currentDateTime.Year, currentDateTime.Month, currentDateTime.Day);
                    startAt = startAt.AddMinutes(model.Startmins);
                }
                catch (Exception)
                {
                    // If adding the minutes throws, for example because the result is out of
                    // DateTime range, the default DateTime is used instead of failing the whole
                    // list.
                    startAt = new DateTime();
                }

                model.Editable = item.Edit;
                model.Recess = item.Recess;

                if (model.Startmins > 0 && !model.Recess && model.Editable > 0)
                {
                    model.Length = item.Length;
                    model.Index = item.Index ?? 0;
                    model.Caption = item.Caption1;
                    model.Caption2 = item.Caption2;
                    model.Startat = startAt;
                    model.ObservationType = item.Type > 0 ? observationTypes.Where(t => t.ItemID == item.Type).FirstOrDefault() : null;
                    model.OtherType = item.OtherType > 0 ? otherTypes.Where(t => t.ItemID == item.OtherType).FirstOrDefault() : null;
                    // Packs the key fields into a bracketed string. For example, start 510, length
                    // 45, editable 1, no recess, and captions A and B give "[510,45,1,0,A,B]".
                    model.Data = $"[{model.Startmins},{model.Length},{model.Editable},{(model.Recess ? 1 : 0)},{model.Caption},{model.Caption2}]";


                    result.Add(model);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the other-type list with a localized "no note" entry first, at ItemID 0, followed
        /// by the server's types in their given order.
        /// </summary>
        private List<OtherTypeModel> Map(List<OtherTypeJson> result)
        {
            var models = new List<OtherTypeModel>();

            var otherType = new OtherTypeModel();
            otherType.ItemID = 0;
            otherType.Title = LocalizationHelper.GetLocalizedText("noNote");
            models.Add(otherType);

            foreach (var item in result)
            {
                var otherTypeModel = new OtherTypeModel();
                otherTypeModel.ItemID = item.Id;
                otherTypeModel.Title = item.Caption;
                models.Add(otherTypeModel);
            }

            return models;
        }

        /// <summary>
        /// Builds the attendance-type list the same way, with a localized "no note" entry at ItemID
        /// 0 first. A null Presence becomes false.
        /// </summary>
        private List<ObservationTypeModel> Map(List<AttendanceTypeJson> result)
        {
            var models = new List<ObservationTypeModel>();

            var observationType = new ObservationTypeModel();
            observationType.ItemID = 0;
            observationType.Title = LocalizationHelper.GetLocalizedText("noNote");
            models.Add(observationType);


            foreach (var item in result)
            {
                var model = new ObservationTypeModel();
                model.ItemID = item.Id;
                model.Code = item.Code;
                model.Title = item.Caption;
                model.Description = item.Description;
                model.Teacher_edit = item.Edit;
                model.Presence = item.Presence ?? false;
                model.Background = item.Background;
                model.Foreground = item.Foreground;
                model.Highlight = item.Highlight;
                model.Shadow = item.Shadow;
                models.Add(model);
            }

            return models;
        }

        /// <summary>
        /// Builds the clearance model with a "---" placeholder excuse at ItemID 0, preselected. A
        /// null or empty server list returns just that placeholder.
        /// </summary>
        private ObservationClearanceInfoModel Map(ReportingAbsenceExcusesJson ReportingAbsenceExcusesJson)
        {
            var excuseModel = new ObservationClearanceInfoModel
            {
                Excuses = new List<ExcuseModel>
                {
                    new ExcuseModel { ItemID = 0, Caption = "---", ExplanationAllowed = false, Selected = false }
                }
            };
            excuseModel.SelectedObservationExcuse = excuseModel.Excuses.First();

            if (ReportingAbsenceExcusesJson?.Excuses is null ||
            ReportingAbsenceExcusesJson.Excuses.Any() == false)
                return excuseModel;

            foreach (var item in ReportingAbsenceExcusesJson.Excuses)
            {
                var excuse = new ExcuseModel
                {
                    ItemID = item.Id,
                    Caption = item.Caption,
                    RequireText = item.RequireText,
                    ExplanationAllowed = item.ExplanationAllowed
                };

                // An id already in the list is not added again, so a server excuse with id 0 is
                // hidden behind the placeholder.
                if (!excuseModel.Excuses.Any(x => x.ItemID == item.Id))
                {
                    excuseModel.Excuses.Add(excuse);
                }
                // Selection is checked apart from the duplicate test, so a selected item becomes
                // the selection even when its id was already listed. If several items are
                // selected, the last one wins.
                if (item.Selected)
                {
                    excuseModel.SelectedObservationExcuse = excuse;
                }

            }           

            return excuseModel;
        }

        /// <summary>
        /// Copies the report fields and excuses, including each excuse's Selected flag. Unlike the
        /// clearance mapping, no placeholder excuse is added, and a null excuse list becomes an
        /// empty one.
        /// </summary>
        private Wilma.Lib.V2.Models.AbsenceReportModel Map(ReportingAbsenceJson json)
        {
            Wilma.Lib.V2.Models.AbsenceReportModel model = new AbsenceReportModel
            {
                ReportDate = json.ReportDate,
                CurrentReportText = json.CurrentReportText,
                DateMessage = json.DateMessage,
                ReportHeading = json.ReportHeading,
                Excuses = json.Excuses != null ? json.Excuses.ConvertAll<ExcuseModel>((e) => {
                    return new ExcuseModel()
                    {
                        ItemID = e.Id,
                        Caption = e.Caption,
                        Selected = e.Selected,
                        RequireText = e.RequireText,
                        ExplanationAllowed = e.ExplanationAllowed,
                    };
                }) : new System.Collections.Generic.List<ExcuseModel>(),
                
            };

            return model;
        }

        /// <summary>
        /// Converts the note list JSON. A null Observations becomes an empty list, and the three
        /// time fields are parsed with the "yyyy-MM-dd HH:mm" pattern by JsonHelper.
        /// </summary>
        public LessonNoteList Map(LessonNoteListJson json)
        {
            var result = new LessonNoteList
            {
                Observations = json.Observations != null ? json.Observations.ConvertAll<LessonNote>((j) => new LessonNote()
                {
                    ItemID = j.Id,
                    Lesson = j.Lesson,
                    TimeStamp = JsonHelper.TimeFromJson(j.TimeStamp, "yyyy-MM-dd HH:mm"),
                    Duration = j.Duration,
                    TeacherId = j.TeacherId,
                    TeacherName = j.TeacherName,
                    TeacherCode = j.TeacherCode,
                    CourseId = j.CourseId,
                    Course = j.Course,
                    TypeId = j.TypeId,
                    TypeCode = j.TypeCode,
                    TypeShort = j.TypeShort,
                    TypeName = j.TypeName,
                    ForegroundColor = j.ForegroundColor,
                    BackgroundColor = j.BackgroundColor,
                    RequiresClearance = j.RequiresClearance,
                    DiscName = j.DiscName,
                    DiscId = j.DiscId,
                    ObservationInfo = j.ObservationInfo,
                    ObservationInfoVisible = j.ObservationInfoVisible,
                    PersonnelId = j.PersonnelId,
                    PersonnelCode = j.PersonnelCode,
                    PersonnelName = j.PersonnelName,
                    ClearanceType = j.ClearanceType,
                    ClearanceInfo = j.ClearanceInfo,
                    ClearanceDate = JsonHelper.TimeFromJson(j.ClearanceDate, "yyyy-MM-dd HH:mm"),
                    ClearanceHandledDate = JsonHelper.TimeFromJson(j.ClearanceHandledDate, "yyyy-MM-dd HH:mm"),
                }) : new System.Collections.Generic.List<LessonNote>(),
                AllowSaveExcuse = json.AllowSaveExcuse
            };

            return result;
        }

        /// <summary>
        /// Per-user note list key, for example "LessonNoteList:42" for user id 42.
        /// </summary>
        internal string Key(UserModel userModel)
        {
            return "LessonNoteList:" + userModel.Id;
        }

        /// <summary>
        /// Student key puts the student id before the user id, for example "LessonNoteList:7:42",
        /// so it cannot clash with a per-user key.
        /// </summary>
        internal static string Key(UserModel user, int studentId)
        {
            return $"LessonNoteList:{studentId}:{user.Id}";
        }

        /// <summary>
        /// General key of the form prefix, colon, user id, used here with KeyObservation for the
        /// clearance cache.
        /// </summary>
        internal static string Key(UserModel user, string prefix)
        {
            return $"{prefix}:{user.Id}";
        }
    }
}
