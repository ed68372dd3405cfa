#!/bin/sh
# Part of the IIS stand-in: writes into Mono's registry (MONO_REGISTRY_PATH, else /etc/mono/registry)
# the values that an installed IIS 10 and .NET Framework 4.8 (here: Mono) leave, which the
# installer's environment check and its IIS helper read, and those of the SQL Server 2012 default
# instance that stubs/SqlServer stands for, whose Binn folder it makes under ./C:/Program Files.
# Run it once, from the README's working folder.
REG="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine"
put() { # key-path (lower case, / separated), then name type value triples
    dir="$REG/$1"; shift; mkdir -p "$dir"
    { echo "<values>"; while [ $# -ge 3 ]; do echo "<value name=\"$1\" type=\"$2\">$3</value>"; shift 3; done; echo "</values>"; } > "$dir/values.xml"
}
put system/currentcontrolset/services/w3svc/parameters MajorVersion int 10
put software/microsoft/inetstp MajorVersion int 10 MinorVersion int 0
put "software/microsoft/net framework setup/ndp/v4/full" Version string 4.8.04084 Release int 528040 Install int 1
BINN="$PWD/C:/Program Files/Microsoft SQL Server/MSSQL11.MSSQLSERVER/MSSQL/Binn"
mkdir -p "$BINN"
put "software/microsoft/microsoft sql server" InstalledInstances string-array "<string>MSSQLSERVER</string>"
put "software/microsoft/microsoft sql server/instance names/sql" MSSQLSERVER string MSSQL11.MSSQLSERVER
put "software/microsoft/microsoft sql server/mssql11.mssqlserver/setup" SQLBinRoot string "$BINN" Version string 11.0.2100.60 Edition string "Standard Edition"
