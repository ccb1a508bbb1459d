#!/usr/bin/env bash
# Starts APMMonitor on the stand-ins of stubs/: on first start it copies the stand-in install
# folder (stubs/install) and the stand-in service programs to a work folder, registers the
# folder as INSTDIR and the services' programs in Mono's registry of a private HOME, starts the
# external-IP stand-in and points http_proxy at it, then runs APMMonitor.exe with Mono.
# Build first (dotnet build APM.sln). The work folder is $APM_WORK (default /tmp/apmsetup).
set -eu
repo=$(cd "$(dirname "$0")/.." && pwd)
work=${APM_WORK:-/tmp/apmsetup}
inst="$work/APM_Setup"
export HOME="$work/home" MONO_IOMAP=all APM_STANDIN_LOG="$work/standins.log"
export PATH="$repo/stubs/bin:$PATH" http_proxy="http://127.0.0.1:${APM_IPCHECK_PORT:-18089}/"

registry() { # $1 = key folder under CurrentUser, $2 = value name, $3 = value
  mkdir -p "$HOME/.mono/registry/CurrentUser/$1"
  echo "<values><value name=\"$2\" type=\"string\">$3</value></values>" > "$HOME/.mono/registry/CurrentUser/$1/values.xml"
}

if [ ! -d "$inst" ]; then
  mkdir -p "$inst" "$HOME"
  cp -r "$repo/stubs/install/." "$inst/"
  cp "$repo/stubs/native/out/httpd" "$inst/Server/Apache/bin/httpd"
  cp "$repo/stubs/native/out/mysqld-nt" "$inst/Server/MySQL5/bin/mysqld-nt"
  registry software/apmsetup INSTDIR "$inst"
  registry system/currentcontrolset/services/apm_apache2 ImagePath "$inst/Server/Apache/bin/httpd"
  registry system/currentcontrolset/services/apm_mysql5 ImagePath "$inst/Server/MySQL5/bin/mysqld-nt"
fi

pgrep -f "ipcheck ${APM_IPCHECK_PORT:-18089}" >/dev/null || ("$repo/stubs/native/out/ipcheck" "${APM_IPCHECK_PORT:-18089}" >/dev/null 2>&1 &)

# Mono's named mutexes are per process, so this lock keeps a second copy from starting, as the
# program's "Service Monitor" mutex does on Windows.
exec flock -n "$work/APMMonitor.lock" mono "$repo/APMMonitor/bin/Debug/net48/APMMonitor.exe" "$@"
