/*
 * Lists recipient node kinds, including people, groups, schools and courses, plus Error and None
 * markers. Other comes first, so it is 0 and the default.
 */
namespace Wilma.Lib.V2.Services.Messaging;

public enum RecipientNodeType {
    Other,
    Teacher,
    Student,
    Personnel,
    Guardian,
    School,
    WorkplaceInstructor,
    TrainingCoordinator,
    OldStyleGuardian,
    Course,
    Class,
    PrimusGroup,
    StudentGroup,
    TeacherGroup,
    PersonnelGroup,
    TrainingCoordinatorGroup,
    WorkplaceInstructorGroup,
    Error,
    None,
    Applicant,
    Person,
    CoursePeriod,
    CourseParticipantGroups,
    Courses,
    CourseParticipants,
    Contacts,
    Income,
    Associated,
    Housemates
}
