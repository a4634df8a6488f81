// Stand-in for the .NET Framework setup: takes /q /norestart and exits with 0, as a finished install does.
static class NetFrameworkSetup
{
    static int Main(string[] args)
    {
        return 0;
    }
}
