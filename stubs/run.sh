#!/usr/bin/env bash
# Starts the stand-ins on localhost (SQL Server on 1433 with a fresh sample database, RFZO on 8081,
# licence server on 8082, update server on 8083), runs the given command, then stops them.
# Usage: bash stubs/run.sh COMMAND [ARGS...]    Update files: $UPDATE_DIR/download (default stubs/update/download).
set -u
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
work=$(mktemp -d)
update_dir=${UPDATE_DIR:-$here/update}
mkdir -p "$update_dir/download"
pids=()
stop() { kill "${pids[@]}" 2>/dev/null; wait "${pids[@]}" 2>/dev/null; rm -rf "$work"; }
trap stop EXIT

python3 "$here/tds_server.py" "$work/alsaRio.db" 1433 "$root/src/alsaRio/RcptPacijent.sql" "$here/RcptPacijent_primer.sql" &
pids+=($!)
python3 "$here/rfzo_server.py" 8081 "$here/rfzo_osiguranici.csv" &
pids+=($!)
python3 "$here/licenca_server.py" 8082 &
pids+=($!)
python3 -m http.server 8083 --bind localhost --directory "$update_dir" >/dev/null 2>&1 &
pids+=($!)

for port in 1433 8081 8082 8083; do
  for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/localhost/$port") 2>/dev/null && break
    sleep 0.1
  done
done

"$@"
