# Stand-in for JEUS's bin/jeus.cmd (run by the cmd.exe stand-in with sh): starts the server process
# bin/java.exe in the foreground and returns when it ends (bin/jdown.cmd asks it to).
bin=$(cd "$(dirname "$0")" && pwd)
JEUS_HOME=$(dirname "$bin")
echo "JEUS_HOME=$JEUS_HOME"
echo "Starting JEUS server: java.exe -Djeus.home=$JEUS_HOME jeus.server.Server"
"$bin/java.exe" "-Djeus.home=$JEUS_HOME" jeus.server.Server
echo "JEUS server process ended (exit code $?)"
