/*
 * Delegate for event handlers receiving a sender and a TeacherSelectedArgs payload.
 */
namespace Wilma.Droid.Adapters;

public delegate void TeacherSelectedHandler(object sender, TeacherSelectedArgs e);
