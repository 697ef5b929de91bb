#!/usr/bin/env bash
# Starts the stand-ins on localhost (SQL Server on 1433 with a fresh sample database, RFZO on 8081,
# licence server on 8082, update server on 8083 over HTTPS), runs the given command, then stops them.
# The update server's certificate is made for localhost on each run and trusted by Mono (its user
# store, new-certs/Trust) until the run ends.
# Usage: bash stubs/run.sh COMMAND [ARGS...]    Update files: $UPDATE_DIR/download (default stubs/update/download).
set -u
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
work=$(mktemp -d)
update_dir=${UPDATE_DIR:-$here/update}
mkdir -p "$update_dir/download"
pids=()
trust=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust
trusted=
stop() { kill "${pids[@]}" 2>/dev/null; wait "${pids[@]}" 2>/dev/null; rm -f "$trusted"; rm -rf "$work"; }
trap stop EXIT

python3 "$here/tds_server.py" "$work/alsaRio.db" 1433 "$root/src/alsaRio/RcptPacijent.sql" "$here/RcptPacijent_primer.sql" &
pids+=($!)
python3 "$here/rfzo_server.py" 8081 "$here/rfzo_osiguranici.csv" &
pids+=($!)
python3 "$here/licenca_server.py" 8082 &
pids+=($!)
openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
  -keyout "$work/localhost.key" -out "$work/localhost.crt" 2>/dev/null
mkdir -p "$trust"
trusted=$trust/$(openssl x509 -noout -subject_hash -in "$work/localhost.crt").0
openssl x509 -in "$work/localhost.crt" -out "$trusted"
python3 "$here/update_server.py" 8083 "$update_dir" "$work/localhost.crt" "$work/localhost.key" &
pids+=($!)

for port in 1433 8081 8082 8083; do
  for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/localhost/$port") 2>/dev/null && break
    sleep 0.1
  done
done

"$@"
