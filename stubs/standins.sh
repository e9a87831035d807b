#!/bin/bash
# Starts and stops the stand-ins for the maker's servers: the web service JMPimService.asmx (service/, on
# 127.0.0.1:5555 and :8888) and the mail server (smtp/, on 127.0.0.1:25), reached by the names
# www.service.example and smtp.163.com through a line in /etc/hosts.
# Usage: bash stubs/standins.sh start|stop     (start does nothing for a stand-in that runs)
# Env: STANDIN_RUN (builds, logs, pids; default /tmp/jm-standins), JM_SERVICE_DB (the service's SQLite file,
#      made from service/service.sql when missing; default /tmp/jm-service.db), STANDIN_MAIL (one file per
#      mail received; default /tmp/jm-mail).
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=${STANDIN_RUN:-/tmp/jm-standins}
export JM_SERVICE_DB=${JM_SERVICE_DB:-/tmp/jm-service.db}
export STANDIN_MAIL=${STANDIN_MAIL:-/tmp/jm-mail}
hosts='127.0.0.1 www.service.example smtp.163.com'

alive() { [ -f "$run/$1.pid" ] && kill -0 "$(cat "$run/$1.pid")" 2>/dev/null; }

start() {
	grep -qx "$hosts" /etc/hosts || echo "$hosts" >> /etc/hosts
	mkdir -p "$run/www/bin" "$STANDIN_MAIL"
	if ! alive service; then
		[ -f "$JM_SERVICE_DB" ] || sqlite3 "$JM_SERVICE_DB" < "$here/service/service.sql"
		cp "$here/service/JMPimService.asmx" "$here/service/web.config" "$run/www/"
		mcs -nologo -t:library -r:System.Web.Services.dll,System.Web.dll,System.Data.dll,System.Xml.dll \
			-r:/usr/lib/mono/4.5/Mono.Data.Sqlite.dll -out:"$run/www/bin/JMPimService.dll" "$here/service/JMPimService.cs"
		mcs -nologo -r:System.Web.dll -out:"$run/www/bin/host.exe" "$here/service/host.cs"
		nohup mono "$run/www/bin/host.exe" "$run/www" 5555 8888 > "$run/service.log" 2>&1 &
		echo $! > "$run/service.pid"
	fi
	if ! alive smtp; then
		nohup python3 "$here/smtp/smtpstub.py" "$STANDIN_MAIL" 25 > "$run/smtp.log" 2>&1 &
		echo $! > "$run/smtp.pid"
	fi
	for i in $(seq 60); do
		if curl -sf -o /dev/null http://www.service.example:5555/JMPimService.asmx?wsdl &&
			curl -sf -o /dev/null http://www.service.example:8888/JMPimService.asmx?wsdl &&
			python3 -c 'import smtplib; smtplib.SMTP("127.0.0.1", 25).quit()' 2>/dev/null; then
			echo "stand-ins answer"
			return 0
		fi
		sleep 1
	done
	echo "stand-ins do not answer; see $run/*.log" >&2
	return 1
}

stop() {
	for p in service smtp; do
		if alive $p; then
			pid=$(cat "$run/$p.pid")
			kill $pid
			for i in $(seq 50); do kill -0 $pid 2>/dev/null || break; sleep 0.2; done
		fi
		rm -f "$run/$p.pid"
	done
}

case "$1" in
	start) start ;;
	stop) stop ;;
	*) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
