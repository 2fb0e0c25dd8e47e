// Stand-in for the sign-in web service, the resource server, the game server and the battle server.
public static class Program
{
    public static void Main(string[] args) { }
}
