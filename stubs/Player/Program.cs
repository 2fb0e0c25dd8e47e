// Stand-in for Unity's player: builds the start scene and runs frames until Application.Quit.
public static class Program
{
    public static void Main(string[] args) { }
}
