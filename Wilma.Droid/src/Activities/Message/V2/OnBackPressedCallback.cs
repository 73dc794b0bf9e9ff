namespace Wilma.Droid.Activities.Message.V2;

/// <summary>
/// Back callback that runs the action it is given.
/// </summary>
public class OnBackPressedCallback(bool enabled) : AndroidX.Activity.OnBackPressedCallback(enabled)
{
    public Action HandleOnBackPressedAction { get; set; }

    public override void HandleOnBackPressed() => HandleOnBackPressedAction?.Invoke();
}
