#!/bin/sh
# Stand-in for the Windows command interpreter, which this machine lacks. ClasNetSend.NetSendExe
# writes its command line into "<folder>\netsend.bat" (for Mono one file whose name holds the
# backslash) and starts "<folder>/netsend.bat", which is this file. It runs that line as
# "command > file" is run: the command through /bin/sh, its standard output into the file, which
# is put in place only when the command has ended, since NetSendReadOUT reads it at once.
bat=$(printf '%s' "$0" | sed 's|/\([^/]*\)$|\\\1|')
line=$(head -n 1 "$bat" | tr -d '\r')
out=$(printf '%s' "${line##*>}" | sed 's/^ *//; s/ *$//')
sh -c "${line%>*}" > "$out.tmp"
mv "$out.tmp" "$out"
