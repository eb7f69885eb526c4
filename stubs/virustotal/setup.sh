#!/bin/bash
# Sets up the stand-in for the VirusTotal API v3 (see server.py). Run as root: maps
# www.virustotal.com to 127.0.0.1 in /etc/hosts, makes a local CA and a certificate for that name,
# makes Mono trust the CA (cert-sync) and starts server.py on 127.0.0.1:443 unless it runs.
# Its files (certificates, samples/, server.log, server.pid) are in $VT_STANDIN_DIR.
set -e
DIR=${VT_STANDIN_DIR:-/tmp/virustotal-standin}
export VT_STANDIN_DIR=$DIR
mkdir -p "$DIR/samples"
grep -q " www.virustotal.com" /etc/hosts || echo "127.0.0.1 www.virustotal.com" >> /etc/hosts
if [ ! -f "$DIR/server.crt" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=integritydl VirusTotal stand-in CA" \
        -keyout "$DIR/ca.key" -out "$DIR/ca.crt" 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=www.virustotal.com" \
        -keyout "$DIR/server.key" -out "$DIR/server.csr" 2>/dev/null
    echo "subjectAltName=DNS:www.virustotal.com" > "$DIR/server.ext"
    openssl x509 -req -in "$DIR/server.csr" -CA "$DIR/ca.crt" -CAkey "$DIR/ca.key" -CAcreateserial -days 365 \
        -extfile "$DIR/server.ext" -out "$DIR/server.crt" 2>/dev/null
    cp "$DIR/ca.crt" /usr/local/share/ca-certificates/integritydl-virustotal-standin.crt
    update-ca-certificates >/dev/null
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then
    nohup python3 "$(dirname "$0")/server.py" > "$DIR/server.log" 2>&1 &
    echo $! > "$DIR/server.pid"
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && break; sleep 0.1; done
fi
