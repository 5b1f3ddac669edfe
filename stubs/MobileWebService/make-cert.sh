#!/usr/bin/env bash
# Makes the server stand-in's certificate for 127.0.0.1 and localhost (cert/localhost.pem with its key
# cert/localhost-key.pem, which the stand-in loads by default) and makes this machine trust it through the
# system CA store, as the client's HTTPS transport requires. Safe to run again: it only redoes what is missing.
set -e
dir="$(cd "$(dirname "$0")" && pwd)/cert"
trusted=/usr/local/share/ca-certificates/pribevio-mobilewebservice.crt
sudo=""
[ "$(id -u)" = 0 ] || sudo=sudo
if ! command -v openssl >/dev/null || ! command -v update-ca-certificates >/dev/null; then
  $sudo apt-get update -qq && $sudo apt-get install -y -qq openssl ca-certificates >/dev/null
fi
mkdir -p "$dir"
if [ ! -s "$dir/localhost-key.pem" ] || ! openssl x509 -checkend 86400 -noout -in "$dir/localhost.pem" >/dev/null 2>&1; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 825 -subj "/CN=localhost" \
    -addext "subjectAltName=IP:127.0.0.1,DNS:localhost" -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" -addext "extendedKeyUsage=serverAuth" \
    -keyout "$dir/localhost-key.pem" -out "$dir/localhost.pem" 2>/dev/null
fi
if ! cmp -s "$dir/localhost.pem" "$trusted"; then
  $sudo cp "$dir/localhost.pem" "$trusted"
  $sudo update-ca-certificates >/dev/null 2>&1
fi
echo "certificate: $dir/localhost.pem (trusted)"
