#!/bin/sh
# Stand-in for the update server https://updates.example/calc/ of VelsaRix, set up in one go
# (as root): a CA and a certificate for updates.example (trusted system-wide and, through
# ca-certificates-mono, by Mono), an /etc/hosts line, the stand-in RenreTor.exe, lastver.txt
# holding VERSION, and stubs/updateserver.py serving them over HTTPS on 127.0.0.1:443.
# Usage: stubs/setup-update-server.sh [VERSION (default 4.0) | stop]
# State (certificates, served folder, pid, log) goes to $VELSARIX_UPDATE_DIR (default
# /tmp/velsarix-update), never into the repository. Run again with another VERSION to change it.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
state=${VELSARIX_UPDATE_DIR:-/tmp/velsarix-update}
version=${1:-4.0}
url=https://updates.example/calc/lastver.txt
mkdir -p "$state/www"

running() { [ -f "$state/server.pid" ] && kill -0 "$(cat "$state/server.pid")" 2>/dev/null; }

if [ "$version" = stop ]; then
	if running; then kill "$(cat "$state/server.pid")"; fi
	rm -f "$state/server.pid"
	exit 0
fi

# Certificates: a CA, and a server certificate for updates.example signed by it.
if [ ! -f "$state/server.crt" ]; then
	openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=VelsaRix test update CA" \
		-addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
		-keyout "$state/ca.key" -out "$state/ca.crt" 2>/dev/null
	openssl req -newkey rsa:2048 -nodes -subj "/CN=updates.example" \
		-keyout "$state/server.key" -out "$state/server.csr" 2>/dev/null
	printf 'subjectAltName=DNS:updates.example\nextendedKeyUsage=serverAuth\nbasicConstraints=CA:FALSE\n' > "$state/server.ext"
	openssl x509 -req -in "$state/server.csr" -CA "$state/ca.crt" -CAkey "$state/ca.key" \
		-CAcreateserial -days 3650 -extfile "$state/server.ext" -out "$state/server.crt" 2>/dev/null
fi
# Trust: update-ca-certificates runs ca-certificates-mono's hook (cert-sync) for Mono's store.
if ! cmp -s "$state/ca.crt" /usr/local/share/ca-certificates/velsarix-update-ca.crt; then
	cp "$state/ca.crt" /usr/local/share/ca-certificates/velsarix-update-ca.crt
	update-ca-certificates >/dev/null 2>&1
fi
grep -q '[[:space:]]updates\.example\([[:space:]]\|$\)' /etc/hosts || echo '127.0.0.1 updates.example' >> /etc/hosts

# Served files.
"$stubs/build.sh"
cp "$stubs/bin/RenreTor.exe" "$stubs/bin/RenreTor.exe.config" "$state/www/"
printf '%s\n' "$version" > "$state/www/lastver.txt"

if ! running; then
	nohup python3 "$stubs/updateserver.py" "$state/www" "$state/server.crt" "$state/server.key" \
		> "$state/server.log" 2>&1 &
	echo $! > "$state/server.pid"
fi
get() { python3 -c 'import sys, urllib.request; print(urllib.request.urlopen(sys.argv[1], timeout=5).read().decode().strip())' "$url"; }
i=0
until get >/dev/null 2>&1; do
	i=$((i + 1))
	if [ $i -ge 50 ] || ! running; then
		echo "update server stand-in does not answer; see $state/server.log" >&2
		exit 1
	fi
	sleep 0.2
done
echo "update server stand-in: $url serves $(get)"
