#!/bin/sh
# Stand-in for Ant's Windows launcher <ANT_HOME>\bin\ant.bat: hands the arguments on to Debian's
# ant (JDK 17). The caller's ANT_OPTS carry JDK 8 options (-XX:PermSize, -XX:MaxPermSize), so
# -XX:+IgnoreUnrecognizedVMOptions goes before them. ANT_HOME is dropped so Debian's ant uses its own.
unset ANT_HOME
ANT_OPTS="-XX:+IgnoreUnrecognizedVMOptions $ANT_OPTS" exec ant "$@"
