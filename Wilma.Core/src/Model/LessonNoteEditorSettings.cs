/*
 * Plain public fields for a lesson note editor's chosen type, message text, visibility and
 * duration.
 */
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Core.Model
{
    public class LessonNoteEditorSettings
    {
        public ObservationTypeModel? ObservationTypeModel;

        public OtherTypeModel? OtherTypeModel;

        public string Message;

        public bool MessageVisible;
        public int Duration;
    }
}
