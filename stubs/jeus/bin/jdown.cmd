# Stand-in for JEUS's bin/jdown.cmd (run by the cmd.exe stand-in with sh): asks the running server
# (the PID in logs/jeus.pid) to stop with SIGTERM and waits up to 2 s for it to end.
JEUS_HOME=$(cd "$(dirname "$0")/.." && pwd)
pidfile="$JEUS_HOME/logs/jeus.pid"
if [ ! -f "$pidfile" ]; then
    echo "jdown: no running JEUS server ($pidfile not found)"
    exit 1
fi
pid=$(cat "$pidfile")
echo "jdown: sending shutdown to JEUS server PID $pid"
if ! kill -TERM "$pid" 2>/dev/null; then
    echo "jdown: PID $pid is not running"
    rm -f "$pidfile"
    exit 1
fi
i=0
while kill -0 "$pid" 2>/dev/null && [ $i -lt 20 ]; do
    sleep 0.1
    i=$((i + 1))
done
if kill -0 "$pid" 2>/dev/null; then echo "jdown: PID $pid still running"; exit 1; fi
echo "jdown: JEUS server stopped"
