#!/bin/sh
# Builds the stand-ins with Mono's C# compiler into stubs/bin: msiexec, regsvr32 (put stubs/bin on PATH)
# and ris/, the deployment web server's folder, with the client, the .NET setup and a files.md5 a part.
set -e
cd "$(dirname "$0")"
rm -rf bin
mkdir -p bin/ris/DotNet
cp -r ris bin/
cp msiexec regsvr32 bin/
cp ris/r2ui_version.txt bin/ris/RIS/
version=$(sed -n "s/var version = '\(.*\)';.*/\1/p" ris/r2ui_version.txt)
echo "[assembly: System.Reflection.AssemblyVersion(\"$version\")]" > bin/version.cs
mcs -nologo -target:winexe -r:System.Windows.Forms.dll -r:System.Drawing.dll -out:"bin/ris/RIS/Lanvirio RIS.exe" client.cs bin/version.cs
mcs -nologo -out:bin/ris/DotNet/NetFrameworkSetup.exe netsetup.cs
mcs -nologo -out:bin/msiexec.exe msiexec.cs
for part in bin/ris/*/; do
    (cd "$part" && md5sum -- * > files.md5)
done
