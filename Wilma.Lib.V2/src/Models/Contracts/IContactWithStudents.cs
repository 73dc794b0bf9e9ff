namespace Wilma.Lib.V2.Models.Contracts;

/// <summary>
/// The users had their selected many students or guardians to message.
/// </summary>
public interface IContactWithStudents
{
    /// <summary>
    /// Convert all students in a class to be had with a teacher to be messaged.
    /// </summary>
    bool StudentsSelected { get; set; }
        
    /// <summary>
    /// Convert teacher to be messaged.
    /// </summary>
    bool TeacherSelected { get; set; }
        
    /// <summary>
    /// Convert all Guardians of students in a class to be had with a teacher to be messaged.
    /// </summary>
    bool GuardiansSelected { get; set; }
        
        
    /// <summary>
    /// Messaging: N users have been selected for a message to teachers.
    /// </summary>
    bool CustomStudents { get; set; }
        
    /// <summary>
    /// Messaging: N users have been selected for a message to teachers.
    /// </summary>
    bool CustomGuardians { get; set; }
        
    /// <summary>
    /// SupervisorID = StudentID or GuardianId(is behind StudentID), Since 2.0.2 new preference id of user who is copied.
    /// </summary>
    int SupervisorID { get; set; }
}
