/*
 * Decides whether an app feature is shown to a user, based on the user's level and the feature
 * flags on the user model. IsFeatureVisible sends each feature value to a private predicate.
 * Several predicates first require the School flag and then check the level, while others check
 * only the level or only a flag. A null user gets false for every feature, and an unhandled
 * feature value throws.
 */
using System;
using System.Linq;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Core.Helpers
{
    public static class FeatureVisibilityHelper
    {
        /// <summary>
        /// A null model short-circuits to false before the switch is evaluated, so a null user with
        /// an unhandled feature value returns false instead of throwing. Example: Schedule for a
        /// Guardian whose Features lack School gives false, because IsSchoolEnabled fails before
        /// the level is checked.
        /// </summary>
        public static bool IsFeatureVisible(UserModel userModel, Enumerators.Features type) => userModel is null ? false : type switch
        {
            Enumerators.Features.Messages => IsMessageEnabled(userModel),
            Enumerators.Features.Announcements => IsAnnouncementsEnabled(),
            Enumerators.Features.Observations => IsObservationsEnabled(userModel),
            Enumerators.Features.UpcomingExams => IsUpcomingExamsEnabled(userModel),
            Enumerators.Features.Courses => IsCoursesEnabled(userModel),
            Enumerators.Features.Schedule => IsScheduleEnabled(userModel),
            Enumerators.Features.EditObservations => IsEditObservationsAllowed(userModel),
            Enumerators.Features.DaycareDiary => IsDaycareDiaryEnabled(userModel),
            Enumerators.Features.DaycareSummary => IsSummaryEnabled(userModel),
            Enumerators.Features.LessonNote => CanUserAddLessonNote(userModel),
            Enumerators.Features.MessageV2 => IsMessageV2Enable(userModel),

            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };

        /// <summary>
        /// Only Guardian and Teacher qualify, and no feature flag is consulted, so this holds even
        /// without School.
        /// </summary>
        private static bool CanUserAddLessonNote(UserModel userModel) => new[]
        {
            Enumerators.UserLevel.Guardian,
            Enumerators.UserLevel.Teacher
        }.Contains(userModel.UserType);

        /// <summary>
        /// Accepts the same four levels as messaging and ignores every feature flag.
        /// </summary>
        private static bool IsSummaryEnabled(UserModel userModel) => userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student or
            Enumerators.UserLevel.Guardian or
            Enumerators.UserLevel.Teacher => true,

            _ => false
        };

        /// <summary>
        /// Requires both Student level and the DayCareReservations flag, so a Guardian or Pupil
        /// never gets the diary even when the flag is set.
        /// </summary>
        private static bool IsDaycareDiaryEnabled(UserModel userModel) => userModel.UserType == Enumerators.UserLevel.Student && IsDaycareReservationEnabled(userModel);

        private static bool IsEditObservationsAllowed(UserModel userModel) => IsSchoolEnabled(userModel) && userModel.UserType == Enumerators.UserLevel.Guardian;

        private static bool IsScheduleEnabled(UserModel userModel) => IsSchoolEnabled(userModel) && userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student or
            Enumerators.UserLevel.Guardian or
            Enumerators.UserLevel.Teacher => true,

            _ => false
        };

        private static bool IsObservationsEnabled(UserModel userModel) => IsSchoolEnabled(userModel) && userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student => true,

            _ => false
        };

        private static bool IsCoursesEnabled(UserModel userModel) => IsSchoolEnabled(userModel) && userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student or
            Enumerators.UserLevel.Guardian => true,

            _ => false
        };

        private static bool IsUpcomingExamsEnabled(UserModel userModel) => IsSchoolEnabled(userModel) && userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student or
            Enumerators.UserLevel.Guardian => true,

            _ => false
        };

        /// <summary>
        /// Announcements are on for any non-null user, whatever the level or flags.
        /// </summary>
        private static bool IsAnnouncementsEnabled() => true;

        /// <summary>
        /// HasFlag is true when every bit of DayCareReservations is set in Features, and any other
        /// set bits do not affect the result.
        /// </summary>
        private static bool IsDaycareReservationEnabled(UserModel userModel) => userModel.Features.HasFlag(Enumerators.WilmaFeatures.DayCareReservations);

        private static bool IsSchoolEnabled(UserModel userModel) => userModel.Features.HasFlag(Enumerators.WilmaFeatures.School);

        private static bool IsMessageEnabled(UserModel userModel) => userModel.UserType switch
        {
            Enumerators.UserLevel.Pupil or
            Enumerators.UserLevel.Student or
            Enumerators.UserLevel.Guardian or
            Enumerators.UserLevel.Teacher => true,

            _ => false
        };
        /// <summary>
        /// Depends only on the NewMessaging flag and not on user level, unlike the Messages
        /// feature.
        /// </summary>
        private static bool IsMessageV2Enable(UserModel userModel) => userModel.Features.HasFlag(Enumerators.WilmaFeatures.NewMessaging);
    }
}
