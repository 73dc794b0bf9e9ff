namespace Wilma.Droid.Activities;

// SKELETON: to be written (step 7).
public class ClassListActivity : WilmaActivity
{
    public const string PARAM_SCHOOLID = "schoolid";
}
