/// <summary>
/// Stage tasks of the special battle (GameManager.curTaskId 1..5): task 1 opens the mines, whose
/// collection counts toward it.
/// </summary>
public static class GTask
{
    public static class TaskType
    {
        public const int CollectKuang = 1;
    }
}
