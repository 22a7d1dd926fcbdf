#!/usr/bin/env bash
# Starts MinoZo the way Outlook would: builds, starts the LanmeLio service stand-in on a free loopback port, writes
# an admin config pointing every endpoint at it, then runs the example Outlook host with the add-in, reading one
# command a line from standard input (type help). Usage: ./start.sh [data folder]   (default: $TMPDIR/minozo-host;
# the mail the host sends is written as .eml files into <data folder>/outbox, the add-in's settings and log go
# into <data folder>/config; the <setting .../> lines of an optional <data folder>/admin-settings.xml join the admin config)
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
DATA=$(mkdir -p "${1:-${TMPDIR:-/tmp}/minozo-host}" && cd "${1:-${TMPDIR:-/tmp}/minozo-host}" && pwd)
cd "$ROOT"

echo "building..." >&2
dotnet build MinoZo.sln -nologo -v q -clp:NoSummary >&2
SERVICE=stubs/LanmeLioService/bin/Debug/net48/LanmeLioService.exe
HOSTDIR=stubs/OutlookHost/bin/Debug/net48

export MONO_IOMAP=all
# The add-in's per-user files (settings, log; Mono's ApplicationData) go into the data folder too.
export XDG_CONFIG_HOME="$DATA/config"
SVC_PID= WHOIS_PID= RULES=
trap '[ -n "$SVC_PID" ] && kill "$SVC_PID" 2>/dev/null; [ -n "$WHOIS_PID" ] && kill "$WHOIS_PID" 2>/dev/null; true' EXIT

# The service stand-in on a free port (a port that refuses connections; retried if another program takes it first).
for try in 1 2 3 4 5; do
  PORT=$(( 20000 + RANDOM % 40000 ))
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && continue
  mono "$SERVICE" "$PORT" > "$DATA/service.log" 2>&1 &
  SVC_PID=$!
  for i in $(seq 50); do
    grep -q listening "$DATA/service.log" 2>/dev/null && break
    kill -0 "$SVC_PID" 2>/dev/null || break
    sleep 0.2
  done
  grep -q listening "$DATA/service.log" && break
  kill "$SVC_PID" 2>/dev/null || true; SVC_PID=
done
[ -n "$SVC_PID" ] || { echo "the service stand-in did not start; see $DATA/service.log" >&2; exit 1; }
URL="http://127.0.0.1:$PORT"
echo "service stand-in: $URL (log $DATA/service.log)" >&2

# The WHOIS stand-in on 127.0.0.1 at port 43, the port the add-in's code asks (binding it needs root). When it is up,
# the add-in's domain list in <data folder>/rules (domains.xml, Base64; the admin config names that rules folder)
# names it as the WHOIS server of these TLDs.
mono stubs/Whois/bin/Debug/net48/Whois.exe 127.0.0.1 > "$DATA/whois.log" 2>&1 &
WHOIS_PID=$!
for i in $(seq 50); do grep -q listening "$DATA/whois.log" && break; kill -0 "$WHOIS_PID" 2>/dev/null || break; sleep 0.2; done
if grep -q listening "$DATA/whois.log"; then
  RULES="$DATA/rules"; mkdir -p "$RULES"
  { echo '<domains><popular>'
    for tld in com net org uk example; do echo "  <domain name=\"$tld\" whoisserver=\"127.0.0.1\" />"; done
    echo '</popular><other><!-- none --></other><abused><!-- none --></abused></domains>'; } | base64 -w0 > "$RULES/domains.xml"
  echo "WHOIS stand-in: 127.0.0.1:43 (log $DATA/whois.log), domain list $RULES/domains.xml" >&2
else
  kill "$WHOIS_PID" 2>/dev/null || true; WHOIS_PID=
  echo "the WHOIS stand-in did not start (see $DATA/whois.log), so the phishing check on Reply/Forward times out" >&2
fi

# The admin config (XMLUtilities.GetInitialSettings): Base64 of the XML, beside the add-in's assembly.
CONFIG="$HOSTDIR/MinoZoOfficeConfig.xml"
{
  echo '<?xml version="1.0" encoding="utf-8"?>'
  echo '<MinoZoConfiguration>'
  for s in RESTAPIEndpointAddress LargeMailEndpointAddress RESTPasswordEndpointAddress RESTUserSettingsEndpointAddress \
           RESTAccountAutoLoginEndpointAddress RESTSendToRDocsEndpointAddress RESTAdvancedRSignEndpointAddress; do
    echo "  <setting name=\"$s\" endpointAddress=\"$URL\" />"
  done
  if [ -n "$RULES" ]; then echo "  <setting name=\"SafeSendersFileLocation\" text=\"$RULES\" />"; fi
  # An administrator's own settings: the <setting .../> lines of <data folder>/admin-settings.xml, when there is one.
  if [ -f "$DATA/admin-settings.xml" ]; then grep -o '<setting[^>]*/>' "$DATA/admin-settings.xml" | sed 's/^/  /' || true; fi
  echo '</MinoZoConfiguration>'
} | base64 -w0 > "$CONFIG"
echo "admin config: $ROOT/$CONFIG" >&2

run=(mono "$HOSTDIR/OutlookHost.exe" --data "$DATA" --outbox "$DATA/outbox")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
