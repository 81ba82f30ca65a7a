#!/bin/sh
# Starts ScriptManagerServer in the foreground (its /console mode), set up as an installer would set it up:
# - the settings under HKLM\SOFTWARE\Privador\Selnoren (and the product's Uninstall entry) are written into
#   Mono's file registry, $MONO_REGISTRY_PATH (default: bin/registry beside this script);
# - the server is run from $SELNOREN_BIN (default: its bin/Debug/net48); the install folder (InstallPath: config DB,
#   Logs) is $SELNOREN_DATA (default: the same folder);
# - a fresh config DB at 3.1.0.4 is made there once: the Version table at 1.1.0.0, `Updater.exe dbUpdate 3.1.0.4`,
#   then the base rows of ConfigDb/BaseRows.sql.
# The web addresses the service calls (analytics, update folder, notify API) stay on this machine.
# Enter stops the server (OnStop). `run-server.sh --settings` writes the registry settings only (the tests use it).
set -e
here=$(cd "$(dirname "$0")" && pwd)
bin=${SELNOREN_BIN:-$here/bin/Debug/net48}
data=${SELNOREN_DATA:-$bin}
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$here/bin/registry}
web=http://127.0.0.1:8734
db=$data/selnoren.db

key=$MONO_REGISTRY_PATH/LocalMachine/software/privador/selnoren
mkdir -p "$key" "$data"
cat > "$key/values.xml" <<VALUES
<values>
<value name="InstallPath" type="string">$data</value>
<value name="ConfigDBFilePath" type="string">selnoren.db</value>
<value name="LogLevel" type="string">${SELNOREN_LOG_LEVEL:-2}</value>
<value name="NotifyApiUrl" type="string">${SELNOREN_NOTIFY_API_URL:-$web/notify}</value>
<value name="AnalyticsUrl" type="string">${SELNOREN_ANALYTICS_URL:-$web/analytics}</value>
<value name="UpdateUrl" type="string">${SELNOREN_UPDATE_URL:-$web/update/}</value>
<value name="SqlServerSideFolder" type="string">SqlServerSide</value>
</values>
VALUES
key=$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows/currentversion/uninstall/selnoren
mkdir -p "$key"
cat > "$key/values.xml" <<VALUES
<values>
<value name="DisplayVersion" type="string">3.1.0.4</value>
</values>
VALUES
[ "${1:-}" = --settings ] && exit 0

if [ ! -f "$db" ]; then
  sqlite3 "$db" "CREATE TABLE Version (ProductVersion TEXT NOT NULL); INSERT INTO Version VALUES ('1.1.0.0');"
  mono "$here/../007_Updater/bin/Debug/net48/Updater.exe" dbUpdate 3.1.0.4 "$db"
  sqlite3 "$db" < "$here/ConfigDb/BaseRows.sql"
fi

cd "$bin"
exec mono ScriptManagerServer.exe /console
