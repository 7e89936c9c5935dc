#!/usr/bin/env bash
# The file browser's tests: vsftpd (FTP, port 2121, with explicit TLS on the self-signed certificate
# /tmp/zensalor-servers/vsftpd.pem) and openssh-server (SFTP, port 2222) from Debian on 127.0.0.1, both for the user
# zensalor (password zensalor) whose folder /home/zensalor/files holds a.hl7.
set -euo pipefail

sudo=""
[ "$(id -u)" -eq 0 ] || sudo="sudo"
if ! [ -x /usr/sbin/vsftpd ] || ! [ -x /usr/sbin/sshd ] || ! command -v openssl >/dev/null; then
	$sudo apt-get update -qq
	DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq vsftpd openssh-server openssl
fi

id zensalor >/dev/null 2>&1 || $sudo useradd -m -s /bin/bash zensalor
echo zensalor:zensalor | $sudo chpasswd
$sudo mkdir -p /home/zensalor/files
printf 'MSH|^~\\&|ADT|HOSP|LAB|HOSP|20240101120000||ADT^A01|MSG0001|P|2.5\rPID|1||1001^^^HOSP||Smith^John\r' | $sudo tee /home/zensalor/files/a.hl7 >/dev/null
$sudo chown -R zensalor: /home/zensalor/files

listening() { (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
conf=/tmp/zensalor-servers
$sudo mkdir -p $conf /run/sshd /var/run/vsftpd/empty
[ -f $conf/ssh_host_ed25519_key ] || $sudo ssh-keygen -q -t ed25519 -N '' -f $conf/ssh_host_ed25519_key
[ -f $conf/vsftpd.pem ] || $sudo openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -keyout $conf/vsftpd.key -out $conf/vsftpd.pem 2>/dev/null
$sudo tee $conf/sshd_config >/dev/null <<CONF
Port 2222
ListenAddress 127.0.0.1
HostKey $conf/ssh_host_ed25519_key
PidFile $conf/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM yes
Subsystem sftp internal-sftp
CONF
$sudo tee $conf/vsftpd.conf >/dev/null <<CONF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=2121
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=40000
pasv_max_port=40100
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
seccomp_sandbox=NO
ssl_enable=YES
force_local_logins_ssl=NO
force_local_data_ssl=NO
require_ssl_reuse=NO
rsa_cert_file=$conf/vsftpd.pem
rsa_private_key_file=$conf/vsftpd.key
CONF

listening 2222 || $sudo /usr/sbin/sshd -f $conf/sshd_config
listening 2121 || $sudo /usr/sbin/vsftpd $conf/vsftpd.conf
for i in $(seq 30); do
	listening 2222 && listening 2121 && break
	sleep 1
done
