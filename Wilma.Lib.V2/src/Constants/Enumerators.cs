/*
 * Groups the library's enumerations as nested types of one class, so code refers to them as
 * Enumerators.MessageTypes and so on; some carry fixed numbers, others take them from declaration
 * order.
 */
using System;

namespace Wilma.Lib.V2.Constants
{
    public class Enumerators
    {
        public Enumerators()
        {
        }

        /// <summary>
        /// Each member has an explicit number, so reordering leaves values intact; Unread is 0 and
        /// thus also the default value.
        /// </summary>
        public enum MessageTypes
        {
            Unread = 0,
            Inbox = 1,
            Outbox = 2,
            Archive = 3,
            Drafts = 4,
            AppointmentInvites = 5,
            Trash = 6,
            All = 7,
            Received = 8,
            Sended = 9,
            IncomingMessages = 10,
            OutboxDelivered = 11,
        }

        /// <summary>
        /// No explicit numbers: values run 0 to 5 in declaration order, so inserting a member
        /// renumbers those after it.
        /// </summary>
        public enum OnGoingStatus
        {
            Past,
            Current,
            Future,
            Ended,
            Canceled,
            OnGoing
        }

        public enum Features
        {
            Messages,
            Announcements,
            Observations,
            UpcomingExams,
            Courses,
            Schedule,
            Students,
            DaycareReservations,
            Summary,
            AddLessonNote,
            MessageV2,
            EditObservations,
            DaycareDiary,
            DaycareSummary,
            LessonNote,
            Messaging,
            tblLessonNotes
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member.
        /// </summary>
        public enum ObsevationTypes
        {
            ExplanationRequired = 1,
            HomeworkUndone = 2,
            LateForClass = 3,
            CalledInSick = 4,
            SchoolProject = 5,
            OtherOK = 6,
        }

        public enum UserLevel
        {
            None = 0,
            Teacher = 1,
            Student = 2,
            Personnel = 3,
            Guardian = 4,
            Instructor = 5,
            BoardMember = 6,
            Username = 7,
            Coordinator = 8,
            TrainingPlace = 9,
            Pupil = 10,
            Supervisor = 11,
            Class = 100,
            Course = 101,
            ContactGroup = 102,
            ClassGuardian = 103,
            UnKnown = 1000,
        }

        public enum ContactGroupType
        {
            Teachers = 0,
            Personnel = 1,
            Classes = 2,
            Groups = 3,
            Guardians = 4,
            ClassGuardian = 5,
            ClassGuardians = 6,
            Course = 7,
            HandlerGroupGuardians = 8,
            StudentGuardian = 9,
            Students = 10
        }

        public enum SettingKeys
        {
            ServerList,
            PushSetting,
            LanguageSelection
        }

        public enum Languages
        {
            fi = 1,
            sv = 2,
            en = 3
        }

        /// <summary>
        /// Other takes the next number after MFARequired, 4; NotLoggedIn is then fixed at 5, so
        /// PasswordSignIn is 6 and ServerNotResponding 7. Aliases share numbers, so two names for
        /// one value can't both be case labels in one switch, and ToString on such a value may give
        /// either name.
        /// </summary>
        public enum LoginStatus
        {
            Active = 0,
            InvalidCredentials = 1,
            MissingPassword = 2,
            MFARequired = 3,
            Other,
            // The session code names the same states again: signed in, not yet signed in since the
            // start, and refused.
            LoggedIn = Active,
            Ok = Active,
            OfflineNotAvailable = Other,
            LoginFailedMfa = MFARequired,
            LoginFailedPassword = InvalidCredentials,
            NotLoggedIn = 5,
            PasswordSignIn,
            ServerNotResponding
        }

        /// <summary>
        /// Bit flags stored in a short: values combine with |, e.g. School | NewMessaging gives 5,
        /// and None (0) means no bit set.
        /// </summary>
        [Flags]
        public enum WilmaFeatures : short
        {
            None = 0,
            School = 1 << 0,
            DayCareReservations = 1 << 1,
            NewMessaging = 1 << 2,
        }


    }
}
