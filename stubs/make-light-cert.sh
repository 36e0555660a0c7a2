#!/bin/bash
# Test helper for the Light mode, NOT part of the program: makes a certificate "CN=WMID 123456789012"
# with its private key, issued by a throwaway test CA, and puts it in the current user's Mono store
# (My) and the CA in the user's trusted roots. Re-running replaces both. Prints the thumbprint.
set -euo pipefail
CA="DorvaTo Test CA" PW=light M="${XDG_CONFIG_HOME:-$HOME/.config}/.mono"
command -v openssl >/dev/null || { apt-get update -qq; apt-get install -y -qq openssl >/dev/null; }
T=$(mktemp -d); trap 'rm -rf "$T"' EXIT; cd "$T"
x() { openssl "$@" 2>"$T/e" || { cat "$T/e" >&2; return 1; }; }
# Drop an earlier run's certificates, CRL and key pairs (a key file holds the base64 modulus).
for f in "$M"/certs/{My,Trust}/*.cer "$M"/certs/Trust/*.crl; do
  [ -e "$f" ] || continue
  if [[ $f = *.crl ]]; then n=$(x crl -inform DER -in "$f" -noout -issuer)
  else n=$(x x509 -inform DER -in "$f" -noout -subject -issuer); fi
  grep -q "CN = $CA\$" <<<"$n" || continue
  if [[ $f = *.cer ]]; then b=$(x x509 -inform DER -in "$f" -noout -modulus | perl -ne 'print pack "H*",$1 if /=(\w+)/' | base64 -w0)
    { grep -lF "$b" "$M"/keypairs/*.xml 2>/dev/null || true; } | xargs -r rm -f; fi
  rm -f "$f"
done
x req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 3650 -subj "/CN=$CA" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign"
# Empty CRL: without one Mono's managed X509Chain says RevocationStatusUnknown.
printf '[ca]\ndefault_ca=c\n[c]\ndatabase=i\ndefault_md=sha256\ndefault_crl_days=3650\ncrl_extensions=e\n[e]\nauthorityKeyIdentifier=keyid:always\n' >cnf
touch i; x ca -config cnf -gencrl -keyfile ca.key -cert ca.pem | x crl -outform DER -out ca.crl
x req -x509 -newkey rsa:2048 -nodes -keyout u.key -out u.pem -CA ca.pem -CAkey ca.key -days 1825 \
  -subj "/CN=WMID 123456789012" -addext basicConstraints=CA:FALSE \
  -addext "keyUsage=critical,digitalSignature,keyEncipherment" -addext extendedKeyUsage=clientAuth
# Mono reads PKCS#12 only with the old SHA1/3DES protection.
x pkcs12 -export -in u.pem -inkey u.key -out u.pfx -passout pass:$PW -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
x x509 -in ca.pem -outform DER -out ca.cer; x x509 -in u.pem -outform DER -out u.cer
c() { certmgr "$@" >/dev/null; }
c -add -c Trust ca.cer; c -add -crl Trust ca.crl; c -add -c My u.cer; c -importKey -c -p $PW My u.pfx
# BTLS (X509Certificate2.Verify, so Find(..., validOnly: true)) trusts new-certs/Trust/<hash>.0.
mkdir -p "$M/new-certs/Trust"; cp ca.pem "$M/new-certs/Trust/$(x x509 -in ca.pem -noout -hash).0"
echo "Thumbprint: $(x x509 -in u.pem -noout -fingerprint -sha1 | sed 's/.*=//; s/://g')"
